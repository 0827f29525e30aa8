/*
 * Each frame, keeps two level views consistent. The active view gets its colliders turned on and
 * the other view's collider group turned off. Any open zoom in that view's list then turns the
 * view's colliders off again, so clicks reach only the zoom. The state of the cabinet, trunk and
 * winch zooms is mirrored onto the matching level objects. Once the door zoom has been seen, the
 * exit door stays shown with its colliders off. The lamp hook collider is only toggled while
 * controllerLuz reports the light on.
 */
using UnityEngine;

public class controlladorNivel05 : MonoBehaviour {
  public GameObject nivelMain;
  public GameObject nivelOther;

  public controlladorLuz controllerLuz;

  public GameObject ganchoLamparaCollider;

  public GameObject zoomMueblePuertaDerechaAbierta;
  public GameObject zoomMueblePuertaIzquierdaAbierta;
  public GameObject zoomMueblePuertasAbiertas;

  public GameObject nivelMueblePuertaDerechaAbierta;
  public GameObject nivelMueblePuertaIzquierdaAbierta;
  public GameObject nivelMueblePuertasAbiertas;

  public GameObject zoomBaulAbierto;
  public GameObject nivelBaulAbiertoPesas;
  public GameObject nivelBaulCerrado;

  public GameObject parcheBaulVacio;
  public GameObject zoomCabrestante;

  public GameObject parcheVacio;
  public GameObject parcheGancho;
  public GameObject parcheGanchoCandado;
  public GameObject parchePesas;

  public GameObject nivelVacio;
  public GameObject nivelGancho;
  public GameObject nivelGanchoCandado;
  public GameObject nivelPesas;

  public GameObject zoomPuertaAbierta;
  public GameObject nivelPuertaAbierta;

  public GameObject zoomCodigo;

  /// <summary>
  /// Latches to true the first time zoomPuertaAbierta is active and is never set back to false
  /// after Start.
  /// </summary>
  private bool SalidaActivada;

  public GameObject[] nivelMainColliders;
  public GameObject[] nivelMainZooms;

  public GameObject[] nivelOtherColliders;
  public GameObject[] nivelOtherZooms;


  // Use this for initialization
	void Start () {
    SalidaActivada = false;
	}

	// Update is called once per frame
	void Update () {
    // If both views are active in one frame, both blocks run, and the second one turns the main
    // colliders off.
    if (nivelMain.activeSelf){
      // Colliders are re-enabled every frame and switched off again below while a zoom or the exit
      // is active, so the state at the end of the frame is what follows the zooms.
      enableNivelMainColliders();
      disableNivelOtherColliders();
      enableGanchoLamparaCollider();

      for(int i = 0; i < nivelMainZooms.Length; i++) {
        if (nivelMainZooms[i].activeSelf) {
          disableNivelMainColliders(); //Usado para que no intereactuen unos elementos con otros.
          disableGanchoLamparaCollider();
          break;
        }
      }

      // Both single-door branches require the both-doors zoom to be inactive. Once that zoom is
      // active, only the both-open level object is shown. If both single zooms are active, the
      // right door wins.
      if (zoomMueblePuertaDerechaAbierta.activeSelf && !zoomMueblePuertasAbiertas.activeSelf) {
        if (!nivelMueblePuertaDerechaAbierta.activeSelf) {
          nivelMueblePuertaDerechaAbierta.SetActive(true);
        }
      } else if (zoomMueblePuertaIzquierdaAbierta.activeSelf && !zoomMueblePuertasAbiertas.activeSelf) {
        if (!nivelMueblePuertaIzquierdaAbierta.activeSelf) {
          nivelMueblePuertaIzquierdaAbierta.SetActive(true);
        }
      } else if (zoomMueblePuertasAbiertas.activeSelf && !nivelMueblePuertasAbiertas.activeSelf){
        nivelMueblePuertasAbiertas.SetActive(true);
      }

      if (zoomPuertaAbierta.activeSelf) {
        SalidaActivada = true;
      }

      // The exit appears only after the code zoom is closed and the latch is set. The collider
      // shutdown runs after the enable above, so those colliders stay off.
      if (!zoomCodigo.activeSelf && SalidaActivada) {
        if (!nivelPuertaAbierta.activeSelf) {
          nivelPuertaAbierta.SetActive(true);
        }
        disableNivelMainColliders();
      }
    }

    if(nivelOther.activeSelf) {
      enableNivelOtherColliders();
      disableNivelMainColliders();
      disableGanchoLamparaCollider();
      for(int i = 0; i < nivelOtherZooms.Length; i++) {
        if (nivelOtherZooms[i].activeSelf) {
          disableNivelOtherColliders(); //Usado para que no intereactuen unos elementos con otros.
          break;
        }
      }

      // While the trunk zoom is open, the level shows the open trunk with weights until
      // parcheBaulVacio becomes active, and then hides it. nivelBaulCerrado is not turned back on
      // here.
      if (zoomBaulAbierto.activeSelf) {
        if(!parcheBaulVacio.activeSelf) {
          if(nivelBaulCerrado.activeSelf) {
            nivelBaulCerrado.SetActive(false);
          }
          if(!nivelBaulAbiertoPesas.activeSelf) {
            nivelBaulAbiertoPesas.SetActive(true);
          }
        } else if(nivelBaulAbiertoPesas.activeSelf) {
          nivelBaulAbiertoPesas.SetActive(false);
        }
      }

      if (zoomCabrestante.activeSelf) {

        // Each winch level object is hidden once its matching patch is hidden. These checks only
        // hide objects and never show them again.
        if(!parcheVacio.activeSelf && nivelVacio.activeSelf) {
            nivelVacio.SetActive(false);
        }

        if(!parcheGancho.activeSelf && nivelGancho.activeSelf) {
            nivelGancho.SetActive(false);
        }

        if(!parcheGanchoCandado.activeSelf && nivelGanchoCandado.activeSelf) {
            nivelGanchoCandado.SetActive(false);
        }

        if(!parchePesas.activeSelf && nivelPesas.activeSelf) {
            nivelPesas.SetActive(false);
        }
      }

      if (nivelPuertaAbierta.activeSelf && SalidaActivada) {
        disableNivelOtherColliders(); //Usado para que no intereactuen unos elementos con otros.
      }
    }
  }

  /// <summary>
  /// This and the three helpers below only call SetActive when the state would change.
  /// </summary>
  private void disableNivelMainColliders() {
    for(int i = 0; i < nivelMainColliders.Length; i++) {
      if (nivelMainColliders[i].activeSelf) {
        nivelMainColliders[i].SetActive(false);
      }
    }
  }

  private void enableNivelMainColliders() {
    for(int i = 0; i < nivelMainColliders.Length; i++) {
      if (!nivelMainColliders[i].activeSelf) {
        nivelMainColliders[i].SetActive(true);
      }
    }
  }

  private void disableNivelOtherColliders() {
    for(int i = 0; i < nivelOtherColliders.Length; i++) {
      if (nivelOtherColliders[i].activeSelf) {
        nivelOtherColliders[i].SetActive(false);
      }
    }
  }

  private void enableNivelOtherColliders() {
    for(int i = 0; i < nivelOtherColliders.Length; i++) {
      if (!nivelOtherColliders[i].activeSelf) {
        nivelOtherColliders[i].SetActive(true);
      }
    }
  }

  /// <summary>
  /// Both lamp helpers do nothing once the light is off, so the hook collider keeps whatever state
  /// it had at that moment.
  /// </summary>
  private void enableGanchoLamparaCollider() {
    if (!controllerLuz.getLuzApagada() && !ganchoLamparaCollider.activeSelf) {
      ganchoLamparaCollider.SetActive(true);
    }
  }

  private void disableGanchoLamparaCollider() {
    if (!controllerLuz.getLuzApagada() && ganchoLamparaCollider.activeSelf) {
      ganchoLamparaCollider.SetActive(false);
    }
  }
}
