/*
 * Reports its id to MainMenu on the root Main Camera while hovered and clears it on exit, leaving
 * the sprite unchanged.
 */
using UnityEngine;

public class MenuObjectsCircuit : MonoBehaviour {

public int id;
public Sprite blueButton;
public Sprite greenButton;

void OnMouseOver(){
GameObject game = GameObject.Find("/Main Camera");
MainMenu meniu = game.gameObject.GetComponent<MainMenu>();
meniu.number = id;
}

void OnMouseExit(){
GameObject game = GameObject.Find("/Main Camera");
MainMenu meniu = game.gameObject.GetComponent<MainMenu>();
meniu.number = 0;
}
}
