using UnityEngine;
[System.Serializable]
public class MovimentacaoJogador : MonoBehaviour {
	public GameObject player;
	public float esp;
	public int moveSpeed;
	public Transform myTransform;
	public float destinationDistance;
	public Vector3 destinationPosition;
	public Vector3 mousepos;
	public int Speed;
	public bool podesemover;
	public float limitdist;
	public float xlimit;
	
	public void Awake ()
	{
    animation["Corrida"].layer = 2; // Higher Priority
	animation["Chute"].layer = 3; // Higher Priority
	animation["Parado"].layer = 1; // Lower Priority
	}
	
	// Use this for initialization
	public void Start ()
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		animation["Corrida"].speed = 3;
		animation["Chute"].speed = 1.5f;
		if(Speed ==0){
		animation.CrossFade("Parado");
		animation["Parado"].speed = 2F;
		}
		//limites do campo
		if(transform.position.x < 0){
	transform.position = new Vector3(0,transform.position.y,transform.position.z);}
	if(transform.position.x > xlimit){
	transform.position = new Vector3(xlimit,transform.position.y,transform.position.z);}
	if(transform.position.z < -12){
	transform.position = new Vector3(transform.position.x,transform.position.y,-12);}
	if(transform.position.z > 12){
	transform.position = new Vector3(transform.position.x,transform.position.y,12);}
		Plane playerPlane = new Plane(Vector3.up, myTransform.position);
		float hitdist = 0.0f;
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 targetPoint = ray.GetPoint(hitdist);
		Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position);

		
		if(Input.GetMouseButton(0))
		podesemover = true;
		
		Speed = (int)(((transform.position - destinationPosition).magnitude / Time.deltaTime)*3.6f);
		

		if(podesemover){
			if(destinationDistance > limitdist){
			animation.CrossFade("Corrida");	
    		rigidbody.position = Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed * Time.deltaTime);//movimenta o player com base na distância e posição destino, não modificar
			
			destinationPosition.y = transform.position.y;}}
    		Vector3 sp = moveSpeed * rigidbody.velocity;		//velocidade do player = moveSpeed*velocidade na velocidade na coordenada que se movimenta - Não modificar
    		esp = sp.magnitude;					//medida da velocidade 		                                   - Não modificar
			destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);//Servindo para calcular a distância entre o player e a posição destino, não modificar
	
		////onde o player olha
		if(Input.GetMouseButton(0) && podesemover && playerPlane.Raycast(ray, out hitdist)){
		
		destinationPosition = ray.GetPoint(hitdist);//Posição em que o player olha	
		targetPoint = ray.GetPoint(hitdist); 
    	targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
		myTransform.rotation = targetRotation;
		}
		
		
		
	
		
	


	}
	
	
	public void OnCollisionStay (Collision collision) {
    	rigidbody.velocity = rigidbody.velocity.normalized;
    	if (collision.gameObject.tag == "Ball")collision.rigidbody.AddExplosionForce(Speed, transform.position, 5F);
		if (collision.gameObject.tag == "Ball")animation.CrossFade("Chute");}
	
	public void Chutar () {
	}
	
}
