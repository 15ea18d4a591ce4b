/*
 * Any collider entering this trigger shows the shared arrow object, turned trianguloRotation
 * degrees about Z and moved to (CX, CY); any collider leaving hides it.
 */
using UnityEngine;



public class TriangleTrigger : MonoBehaviour //dispara o script do proximo alvo (triangulos)
{
    public GameObject triangulo;
    public float trianguloRotation;
    public float CX;
    public float CY;


    private void OnTriggerEnter2D(Collider2D col)
    {
        Vector3 tp = triangulo.transform.position;
        triangulo.SetActive(true);
        Quaternion rot = Quaternion.Euler(0, 0, trianguloRotation);
        triangulo.transform.rotation = rot;
        tp = new Vector3(CX, CY, 0);
        triangulo.transform.position = tp;



    }

    private void OnTriggerExit2D(Collider2D col)
    {
        triangulo.SetActive(false);

    }
}
