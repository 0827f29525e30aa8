/*
 * Drives one code button that cycles through its symbol images on each click. It publishes the
 * shown index to the static slot in controllerCodigo chosen by buttonNumber. The click only
 * advances the index and sets a flag. Update then swaps the images and writes the value, so both
 * take effect on the next frame.
 */
using UnityEngine;

public class manageCodigoBoton : MonoBehaviour {
  public GameObject[] simbols;
  public int buttonNumber;
  /// <summary>
  /// Stays within 0 to simbols.Length-1.
  /// </summary>
  private int simbolShown;
  private bool simbolChanged;

  // Use this for initialization
  void Start() {
    resetBoton();
  }

  // Update is called once per frame
  void Update() {
    if(simbolChanged) {
      simbolChanged = false;
      simbols[simbolShown].SetActive(true);
      // Hides the previous image. At the wrap, going from the last index back to 0 hides the last
      // image; with 4 symbols, going from 3 to 0 hides simbols[3].
      if (simbolShown == 0) {
        simbols[simbols.Length-1].SetActive(false);
      } else if(simbolShown > 0) {
          simbols[simbolShown-1].SetActive(false);
      }
      updateController();
    }
  }

  void OnMouseUpAsButton() {
    simbolShown += 1;
    // Wraps around. With 3 symbols, clicks go 0, 1, 2, 0.
    if(simbolShown >= simbols.Length) {
      simbolShown = 0;
    }
    simbolChanged = true;
  }

  void updateController() {
      // buttonNumber 0 to 5 maps to boton1Valor through boton6Valor. Any other number writes
      // nothing.
      switch (buttonNumber) {
          case 0:
            controllerCodigo.boton1Valor = simbolShown;
            break;
          case 1:
            controllerCodigo.boton2Valor = simbolShown;
            break;
          case 2:
            controllerCodigo.boton3Valor = simbolShown;
            break;
          case 3:
            controllerCodigo.boton4Valor = simbolShown;
            break;
          case 4:
            controllerCodigo.boton5Valor = simbolShown;
            break;
          case 5:
            controllerCodigo.boton6Valor = simbolShown;
            break;
          default:
            break;
      }
  }

  /// <summary>
  /// Called from Start and by resetCodigo, and requires at least one symbol. It clears the flag, so
  /// a pending click is dropped, and writes 0 to the slot immediately.
  /// </summary>
  public void resetBoton() {
    // Colocar todas las imagenes a desactivas y dejar solo la primera activa para todos los simbolos.
    for (int i = 0; i < simbols.Length; i++) {
      simbols[i].SetActive(false);
    }
    simbolShown = 0;
    simbolChanged = false;
    simbols[0].SetActive(true);
    updateController();
  }
}
