/*
 * Each frame, polls the six static button values, which manageCodigoBoton writes, and compares
 * their concatenation with llaveCorrecta. On a match it disables and hides every code button and
 * shows zoomIn.
 */
using UnityEngine;

public class controllerCodigo : MonoBehaviour {
  public static int boton1Valor;
  public static int boton2Valor;
  public static int boton3Valor;
  public static int boton4Valor;
  public static int boton5Valor;
  public static int boton6Valor;
  public string llaveCorrecta;
  public GameObject zoomOut;
  public GameObject zoomIn;
  public GameObject[] llaveBotones;

  // Use this for initialization
  void Start() {
  }

  // Update is called once per frame
  void Update() {
    // The values are joined in decimal with no separators. For example, 1,0,2,0,3,4 gives
    // "102034". This check repeats every frame for as long as the values match.
    if(llaveCorrecta.Equals("" +
    boton1Valor +
    boton2Valor +
    boton3Valor +
    boton4Valor +
    boton5Valor +
    boton6Valor)) {
      for (int i = 0; i < llaveBotones.Length; i++) {
        llaveBotones[i].GetComponent<BoxCollider2D>().enabled = false; //Gestiona la no inetraccion.
        llaveBotones[i].SetActive(false);
      }
      zoomIn.SetActive(true);
    }
  }

}
