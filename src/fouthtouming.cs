/*
 * Fades in the renderer's _TintColor on a fixed mid-grey by raising alpha m by 0.08 per second;
 * from m = 0 it reaches 1 after 12.5 s.
 */
using UnityEngine;

public class fouthtouming : MonoBehaviour
{
    public float m;
    private Color _color;

    void Start()
    {
        _color = gameObject.GetComponent<Renderer>().material.GetColor("_TintColor");
    }

    // Update is called once per frame
    void Update()
    {

        m = m + Time.deltaTime * 0.08f;

        _color = new Color(0.5f, 0.5f, 0.5f, m);
        gameObject.GetComponent<Renderer>().material.SetColor("_TintColor", _color);
    }
}
