using UnityEngine;

public class unesPiezasMartillo : MonoBehaviour {
	public GameObject cabezaMartilloSelect;
	public GameObject mangoMartilloSelect;
	
	public GameObject itemCabezaMartillo;
	public GameObject itemMangoMartillo;
	
	
	//Martillo completo collider que usa la escalera hacia arriba.
	public GameObject martilloCompletoCollider;
	
	//El martillo completo guardado.
	public GameObject martilloCompletoStored;
	
	public AudioSource itemSound;
	
	private bool martilloCompleto;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame until both selected parts are active together, then the latch stops it
		// for good.
		if(!martilloCompleto && cabezaMartilloSelect.activeSelf && mangoMartilloSelect.activeSelf)
		{
			if(!martilloCompletoCollider.activeSelf)
			{
				//Activo el martillo completo collider.
				martilloCompletoCollider.SetActive(true);
			}
			
			if(!martilloCompletoStored.activeSelf)
			{
				//Activo el martillo completo guardado.
				martilloCompletoStored.SetActive(true);
			}

			
		
			// Both loose part items leave the inventory once the full hammer is stored.
			if(itemCabezaMartillo.activeSelf)
			{
				itemCabezaMartillo.SetActive(false);
			}
			
			if(itemMangoMartillo.activeSelf)
			{
				itemMangoMartillo.SetActive(false);
			}

			// Set before the sound so the assembly and sound happen only once.
			martilloCompleto = true;
			
			//Suena que puso la times correcta.
			itemSound.Play();
		}
	}
	
}
