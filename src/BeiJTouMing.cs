/*
 * Fades in the material's _TintColor as black, with its alpha rising until it passes 0.3.
 */
using UnityEngine;
using UnityEngine.UI;
public class BeiJTouMing:MonoBehaviour
{

    public float m;
    private Color _color;

    void Start()
    {
        _color = this.gameObject.GetComponent<Renderer>().material.GetColor("_TintColor");
    }

    void Update()
    {
        if (m <= 0.3f)
        {
            // At 0.03 per second, m goes from 0 to 0.3 in about ten seconds.
            m += Time.deltaTime * 0.03f;
            _color = new Color(0, 0, 0, m);
            this.gameObject.GetComponent<Renderer>().material.SetColor("_TintColor", _color);
        }

    }
}
