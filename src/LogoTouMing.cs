/*
 * Fades in the material's _TintColor, black with alpha m, stopping once m passes 0.3.
 */
using UnityEngine;
using UnityEngine.UI;
public class LogoTouMing:MonoBehaviour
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
            // Starting from 0, m reaches 0.3 at 0.03 per second in about ten seconds.
            m += Time.deltaTime * 0.03f;
            _color = new Color(0, 0, 0, m);
            this.gameObject.GetComponent<Renderer>().material.SetColor("_TintColor", _color);
        }

    }
}
