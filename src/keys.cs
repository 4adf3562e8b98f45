using System.Collections; using System.Collections.Generic; using UnityEngine;              // To work with the Unity3D Scene and its Characters, Walls, Animations, etc.

/// <summary>
/// Moves this object at 3 units per second while an arrow key is held. Holding two keys moves it
/// diagonally, so the speed then is about 4.2 units per second.
/// </summary>
public class keys : MonoBehaviour {
  void Start () { }
  //This function runs every frame and checks the PC Keyboard arrow keys
  void Update () {
	// Multiplying by Time.deltaTime keeps the speed the same at any frame rate, for example 3 *
	// 0.016 = 0.048 units in a 60 fps frame.
	if(Input.GetKey(KeyCode.RightArrow))                                                      // When the Right Arrow is pressed. Note: You can use "right" instead of KeyCode.RightArrow   
      transform.Translate(3*Time.deltaTime, 0,0);                                             //You move the sprite to the right
	if(Input.GetKey(KeyCode.UpArrow))                                                         // When the Up Arrow is pressed. Note: You can use "up" instead of KeyCode.UpArrow   
      transform.Translate(0, 3*Time.deltaTime, 0);                                            //You move the sprite upwards
    if(Input.GetKey(KeyCode.DownArrow))                                                       // When the Down Arrow is pressed. Note: You can use "down" instead of KeyCode.DownArrow   
      transform.Translate(0,-3*Time.deltaTime,0);                                             //You move the sprite to the bottom
    if(Input.GetKey(KeyCode.LeftArrow))                                                       // When the Left Arrow is pressed. Note: You can use "left" instead of KeyCode.LeftArrow   
      transform.Translate(-3*Time.deltaTime,0,0);                                             //You move the sprite to the left  
  }
}
