using UnityEngine;
using System.Collections;
[System.Serializable]
public class Oponente : MonoBehaviour {
public int Difficulty;
public float destinationDistance;
public Vector3 destinationPosition;
public Vector3 origen;
public float moveSpeed;
public Transform Balll;
public GameObject Ball;
public float limit;
public bool avancar;
public float xlimit;
public float voltz;
public bool voltar;
	
	public void Awake ()
	{
	Difficulty = PlayerPrefs.GetInt("Difficulty");
    animation["Corrida"].layer = 2; // Higher Priority
	animation["Chute"].layer = 3; // Higher Priority
	animation["Parado"].layer = 1; // Lower Priority
	}
	
	// Use this for initialization
	public void Start ()
	{
		Balll = GameObject.FindGameObjectWithTag("Ball").transform;
		Ball = GameObject.FindGameObjectWithTag("Ball");
		destinationPosition = Balll.transform.position; //Posição destino

	}
	
	// Update is called once per frame
	public void Update ()
	{
		if(Difficulty==1) moveSpeed = 3.8F;   //Velocidadde do oponente dependendo da dificuldade
		if(Difficulty==2) moveSpeed = 4.2F;
		if(Difficulty==3) moveSpeed = 5.5F;
		if(Difficulty==4) moveSpeed = 7F;
		if(Difficulty==5) moveSpeed = 8F;
		Balll = GameObject.FindGameObjectWithTag("Ball") ? GameObject.FindGameObjectWithTag("Ball").transform : null; //achar a bola
		Ball = GameObject.FindGameObjectWithTag("Ball"); //	"
		animation.CrossFade("Corrida"); //Animando corrida
		animation["Corrida"].speed = 3; //animação de velocidade
		animation["Chute"].speed = 1.5F;
		if(Ball)
		destinationPosition = Balll.transform.position; //pegando a posição da bola para ser a sua posição destino
		destinationDistance = Vector3.Distance(destinationPosition, transform.position); //distância entre o oponente e a bola
		/////////////////////////////////////////////////////////LIMITES DO CAMPO//////////////////////////////////
		if(transform.position.x > 0){
	transform.position = new Vector3(0,transform.position.y,transform.position.z);}
	if(transform.position.x < xlimit){
	transform.position = new Vector3(xlimit,transform.position.y,transform.position.z);}
	if(Ball && Ball.transform.position.x > 0){
			avancar = false;
			rigidbody.velocity = (new Vector3(origen.x, origen.y, destinationPosition.z) - transform.position).normalized * moveSpeed * 3F;}
			if(Ball == null) rigidbody.velocity = (new Vector3(origen.x, origen.y, destinationPosition.z) - transform.position).normalized * moveSpeed * 3F;
			if(Ball && Ball.transform.position.x < 0) avancar = true;
	
	if(transform.position.z < -12){
	transform.position = new Vector3(transform.position.x,transform.position.y,-12);}
	if(transform.position.z > 12){
	transform.position = new Vector3(transform.position.x,transform.position.y,12);}
		//////////////////////////////castodiar a bola ou seguir por bola///////////////////////////////
		if(destinationDistance > limit && avancar){
			
		animation.CrossFade("Corrida");
		transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(new Vector3(destinationPosition.x - transform.position.x,0,destinationPosition.z - transform.position.z)), 2*Time.deltaTime);
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, rigidbody.velocity.z); //impedir que o oponente voe ou que seu corpo caia
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3F;} //Movimenta o oponente até a posição destino
		
		/////////////////////////sistema que impede a bola de ficar presa em cantos dificeis de sair//////////////////
		if(voltar) rigidbody.velocity = -rigidbody.velocity*voltz;
	}
	
		
	
	
	public void OnCollisionEnter (Collision collision) {
		
		if (collision.gameObject.tag == "Ball")animation.CrossFade("Chute"); //Animar o chute
	}
	
	
	public void OnCollisionStay (Collision collision) {
		
		if (collision.gameObject.tag == "Ball") StartCoroutine(Voltar()); //quando o oponente encostar na bola por mais de 0.2 segundos é ativado o sistema que impede o oponente ficar preso
	}
	
	public IEnumerator Voltar() {  //           é ativado o sistema que impede o oponente ficar preso  
		yield return new WaitForSeconds (0.2f);
		voltar = true;
		yield return new WaitForSeconds (0.1f);
		voltar = false;
	}
}
