/*
 * Runs a two-stage animation in which a key slides into place and then a padlock slides out. A
 * click swaps the visible key for its moving copy and disables the back button collider. Update
 * then moves the key toward its target until its x matches. On arrival the key is hidden, its
 * origin collider is disabled and, if the stored padlock was hidden, the padlock is shown and slid
 * to its own target. When the padlock arrives, its selection collider and a new zoom are shown and
 * the back button collider is re-enabled. The two moves never overlap, because each pair of start
 * and end flags gates one stage.
 */
using UnityEngine;

public class abreBaulYRecogeCandado : MonoBehaviour {
  public GameObject llaveInactive;
  public GameObject llaveActive;
  public GameObject originCollider;
  public GameObject candadoAlmacenado;
  public GameObject candadoSelectoCollider;
  public float llaveFinalPos_x;
  public float llaveFinalPos_y;
  public float velocidad;

  private Vector3 llavePosicionFinal;
  private Vector3 llavePosicionInicial;

  public float candadoFinalPos_x;
  public float candadoFinalPos_y;
  private Vector3 candadoPosicionFinal;
  private Vector3 candadoPosicionInicial;

  private bool empiezaMovimientoLlave;
  private bool terminaMovimientoLlave;

  private bool empiezaMovimientoCandado;
  private bool terminaMovimientoCandado;

  public GameObject newZoomToOpen;
  public GameObject backBoton;
  public AudioSource itemSound;
  // Use this for initialization
  void Start() {
      llavePosicionInicial.x = llaveInactive.transform.localPosition.x;
      llavePosicionInicial.y = llaveInactive.transform.localPosition.y;
      llavePosicionInicial.z = llaveInactive.transform.localPosition.z;

      llavePosicionFinal.x = llaveFinalPos_x;
      llavePosicionFinal.y = llaveFinalPos_y;
      // The target z comes from llaveActive rather than from the moving key, so the key also moves
      // in depth if the two objects differ in z.
      llavePosicionFinal.z = llaveActive.transform.localPosition.z;

      candadoPosicionInicial.x = candadoAlmacenado.transform.localPosition.x;
      candadoPosicionInicial.y = candadoAlmacenado.transform.localPosition.y;
      candadoPosicionInicial.z = candadoAlmacenado.transform.localPosition.z;

      candadoPosicionFinal.x = candadoFinalPos_x;
      candadoPosicionFinal.y = candadoFinalPos_y;
      // The padlock keeps its own z, so it moves only in x and y.
      candadoPosicionFinal.z = candadoAlmacenado.transform.localPosition.z;
  }

  // Update is called once per frame
  void Update() {
      if (empiezaMovimientoLlave) {
          if(!terminaMovimientoLlave) {
            movimientoLLave();
          } else if (empiezaMovimientoCandado && !terminaMovimientoCandado) {
            movimientoCandado();
          }
      }
  }

  void movimientoLLave() {
      float step = velocidad * Time.deltaTime;
      // MoveTowards moves at most step units and never overshoots. For example, velocidad 2 at a
      // 0.02 s frame gives 0.04 units per frame.
      llaveInactive.transform.localPosition = Vector3.MoveTowards(llaveInactive.transform.localPosition, llavePosicionFinal, step);

      // Arrival is tested only on x, with exact equality. MoveTowards returns the target exactly
      // once the remaining distance is within one step. If the start x already equals the target
      // x, this ends on the first frame even though y has not arrived.
      if(llaveInactive.transform.localPosition.x == llaveFinalPos_x) {
        terminaMovimientoLlave = true;
        llaveInactive.SetActive(false);
        originCollider.GetComponent<BoxCollider2D>().enabled = false; //Gestiona la no inetraccion.
        // If the padlock is already active, the padlock stage is never started, so the back button
        // collider is not re-enabled here.
        if (!candadoAlmacenado.activeSelf) {
          candadoAlmacenado.SetActive(true);
          empiezaMovimientoCandado = true;
          itemSound.Play();
        }
      }
  }

  void movimientoCandado() {
      float step = velocidad * Time.deltaTime;
      candadoAlmacenado.transform.localPosition = Vector3.MoveTowards(candadoAlmacenado.transform.localPosition, candadoPosicionFinal, step);

      if(candadoAlmacenado.transform.localPosition.x == candadoFinalPos_x) {
        terminaMovimientoCandado = true;
        candadoSelectoCollider.SetActive(true);
        newZoomToOpen.SetActive(true);
        backBoton.GetComponent<BoxCollider2D>().enabled = true; //Gestiona la no inetraccion.
      }
  }

  void OnMouseDown() {
    // After the swap, llaveActive is inactive, so later clicks do nothing until another script
    // restores it.
    if(llaveActive.activeSelf && !llaveInactive.activeSelf) {
      llaveInactive.SetActive(true);
      llaveActive.SetActive(false);
      empiezaMovimientoLlave = true;
      backBoton.GetComponent<BoxCollider2D>().enabled = false; //Gestiona la no inetraccion.
      itemSound.Play();
    }
  }
}
