/*
 * A click resets all six code buttons. Each one returns to its first symbol and writes 0 to its
 * slot in controllerCodigo. controllerCodigo picks up the new values on its next Update.
 */
using UnityEngine;

public class resetCodigo : MonoBehaviour {
  public manageCodigoBoton managerBoton1;
  public manageCodigoBoton managerBoton2;
  public manageCodigoBoton managerBoton3;
  public manageCodigoBoton managerBoton4;
  public manageCodigoBoton managerBoton5;
  public manageCodigoBoton managerBoton6;

  // Use this for initialization
  void Start() {
  }

  // Update is called once per frame
  void Update() {
  }

  void OnMouseDown() {
    managerBoton1.resetBoton();
    managerBoton2.resetBoton();
    managerBoton3.resetBoton();
    managerBoton4.resetBoton();
    managerBoton5.resetBoton();
    managerBoton6.resetBoton();
  }
}
