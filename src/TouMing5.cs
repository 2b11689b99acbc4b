/*
 * Fades in the material's _TintColor as mid-grey, with alpha m growing 0.03 per second and no
 * upper limit.
 */
using UnityEngine;
using UnityEngine.UI;
public class TouMing5:MonoBehaviour
{

    public float m;
    private Color _color;

    void Start()
    {
        _color = this.gameObject.GetComponent<Renderer>().material.GetColor("_TintColor");
    }

    void Update()
    {
            m += Time.deltaTime * 0.03f;
            _color = new Color(0.5f, 0.5f, 0.5f, m);
            this.gameObject.GetComponent<Renderer>().material.SetColor("_TintColor", _color);
    }
}
