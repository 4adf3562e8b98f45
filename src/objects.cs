using System.Collections; 
using System.Collections.Generic; 
using UnityEngine;              // To work with the Unity3D Scene and its Characters, Walls, Animations, etc.
using UnityEngine.SceneManagement;
/// <summary>
/// Player controller that picks a sprite by direction, moves at 5 units per second, and on any
/// trigger contact dies, falls and loads the "Dead" scene.
/// </summary>
public class objects : MonoBehaviour {
  //MYOBJECTS - These are attributed in Unity3D 
  public GameObject capsule;
  public Sprite sprite1;
  public Sprite sprite2;
  public Sprite sprite3;
  public Sprite sprite4;
  public bool dead = false;
  public AudioClip crash;
  AudioSource mySound;
  public bool falling;
  //PRIVATE sprite attribute 
  SpriteRenderer spriteRenderer;                 // To work with the Scene Sprites you add to the scene  

  // Use this for initialization
  void Awake()
  {
      // Read in Awake so the source is ready before any trigger can fire. A missing AudioSource
      // makes the crash sound throw.
      mySound = GetComponent<AudioSource>();
  }
    void Start () {
    //We find the capsule by its tag and set the first sprite
    capsule=GameObject.FindWithTag("Finish");
    spriteRenderer = GetComponent<SpriteRenderer>();
    // Only fills in sprite1 when the renderer starts without a picture, so a sprite set in the
    // editor is kept.
    if(spriteRenderer.sprite == null){
      spriteRenderer.sprite = sprite1;
    }
  }

  // This function runs every frame and checks the PC Keyboard arrow keys
   void Update() {          
	// Once dead, arrow keys neither move the sprite nor change its picture.
	if (!dead)
    {
        // GetKeyDown fires only on the frame of the press, so the picture changes once per press
        // and not every frame.
        if (Input.GetKeyDown(KeyCode.UpArrow))                                 // When the Up Arrow is pressed. Note: You can use "up" instead of KeyCode.UpArrow   
        {
            spriteRenderer.sprite = sprite2;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            // When the Down Arrow is pressed. Note: You can use "down" instead of KeyCode.DownArrow   
            spriteRenderer.sprite = sprite2;
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            // When the Left Arrow is pressed. Note: You can use "left" instead of KeyCode.LeftArrow   
            spriteRenderer.sprite = sprite3;
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            // When the Right Arrow is pressed. Note: You can use "right" instead of KeyCode.RightArrow   
            spriteRenderer.sprite = sprite1;
        }
        if (Input.GetKey(KeyCode.RightArrow))                                                      // When the Right Arrow is pressed. Note: You can use "right" instead of KeyCode.RightArrow   
        transform.Translate(5*Time.deltaTime, 0,0);                                                //You move the sprite to the right
	    if(Input.GetKey(KeyCode.UpArrow)){                                                         // When the Up Arrow is pressed. Note: You can use "up" instead of KeyCode.UpArrow   
        transform.Translate(0, 5*Time.deltaTime,0);                                                //You move the sprite upwards
      }  
       if(Input.GetKey(KeyCode.DownArrow))                                                       // When the Down Arrow is pressed. Note: You can use "down" instead of KeyCode.DownArrow   
        transform.Translate(0,-5*Time.deltaTime,0);                                               //You move the sprite to the bottom
       if(Input.GetKey(KeyCode.LeftArrow))                                                       // When the Left Arrow is pressed. Note: You can use "left" instead of KeyCode.LeftArrow   
        transform.Translate(-5*Time.deltaTime,0,0);                       
   
    } 
	// Checked outside the dead test, so the fall runs after death at the same 5 units per second.
	if(falling){
        transform.Translate(0, -5 * Time.deltaTime, 0);
    }
}
  void ChangeTheDamnSprite()
  { if(spriteRenderer.sprite == sprite1) {
      spriteRenderer.sprite = sprite2;  
    }
    else { 
       spriteRenderer.sprite = sprite1;
      }
  }
  /// <summary>
  /// Any trigger kills the player; only the "dead" tag adds the sound.
  /// </summary>
  void OnTriggerEnter(Collider other)
  {
    if (dead) return;  // already dead: a further contact changes nothing
    if (other.gameObject.tag == "dead")
        {
            mySound.PlayOneShot(crash, 0.8f);
    }
      // Set before the capsule move and the coroutine so input stops on the very next frame.
      dead = true;
     
      capsule.transform.Translate(0,10,0);
      spriteRenderer.sprite = sprite4;
      // Only the first contact gets here, so the fall and the scene load start once.
      StartCoroutine(FallAndLoadDead());
  }
     IEnumerator FallAndLoadDead()
    {
        // A 0.75 s pause shows sprite4 before the fall, then 4 s of falling (about 20 units down)
        // before the scene change.
        yield return new WaitForSeconds(0.75f);
        falling = true;
        yield return new WaitForSeconds(4f);
        SceneManager.LoadScene("Dead");
    }

}
