/*
 * Slides the card into the reader and opens the door. A click swaps the visible card for its
 * moving copy, disables the back button collider and plays a sound. Update then moves the copy
 * toward the target until its x matches. On arrival it shows the door-opened zoom, hides the card,
 * disables the card's collider and this object's collider, and re-enables the back button
 * collider.
 */
using UnityEngine;

public class usarTarjetaConMascara : MonoBehaviour {
  public GameObject tarjetaInactive;
  public GameObject tarjetaActive;
  public GameObject tarjetaCollider;
  public GameObject zoomDoorOpened;
  public GameObject mascaraActive;
  public GameObject itemMascara;
  public GameObject backBoton;
  public AudioSource itemSound;

  public float final_pos_x;
  public float final_pos_y;
  public float velocidad;

  private Vector3 posicionFinal;
  private Vector3 posicionInicial;

  private bool empiezaMovimiento;
  private bool terminaMovimiento;
  // Use this for initialization
  void Start() {
      posicionInicial.x = tarjetaInactive.transform.localPosition.x;
      posicionInicial.y = tarjetaInactive.transform.localPosition.y;
      posicionInicial.z = tarjetaInactive.transform.localPosition.z;

      posicionFinal.x = final_pos_x;
      posicionFinal.y = final_pos_y;
      // The target z is taken from tarjetaActive, so the moving copy also shifts in depth if the
      // two objects differ in z.
      posicionFinal.z = tarjetaActive.transform.localPosition.z;
  }

  // Update is called once per frame
  void Update() {
      // Once the move ends, terminaMovimiento stays true and Update does nothing more.
      if (empiezaMovimiento && !terminaMovimiento) {
          movimiento();
      }
  }

  void movimiento() {
      // For example, velocidad 3 at a 0.02 s frame moves the card up to 0.06 units per frame.
      float step = velocidad * Time.deltaTime;
      tarjetaInactive.transform.localPosition = Vector3.MoveTowards(tarjetaInactive.transform.localPosition, posicionFinal, step);

      // Arrival is checked on x alone, with exact equality. This holds once MoveTowards snaps to
      // the target. If the start x already equals the target x, it holds on the first frame.
      if(tarjetaInactive.transform.localPosition.x == final_pos_x) {
        terminaMovimiento = true;
        zoomDoorOpened.SetActive(true);
        tarjetaInactive.SetActive(false);
        tarjetaCollider.GetComponent<BoxCollider2D>().enabled = false; //Gestiona la no inetraccion.
        // Disabling this object's own collider stops OnMouseDown from firing again after the door
        // opens.
        gameObject.GetComponent<BoxCollider2D>().enabled = false; //Gestiona la no inetraccion.
        backBoton.GetComponent<BoxCollider2D>().enabled = true; //Gestiona la no inetraccion.
      }
  }

  void OnMouseDown() {
    // After the swap, tarjetaActive is inactive, so repeat clicks are ignored.
    if(tarjetaActive.activeSelf && !tarjetaInactive.activeSelf) {
      tarjetaInactive.SetActive(true);
      tarjetaActive.SetActive(false);
      empiezaMovimiento = true;
      backBoton.GetComponent<BoxCollider2D>().enabled = false; //Gestiona la no inetraccion.
      itemSound.Play();
    }
  }
}
