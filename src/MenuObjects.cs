/*
 * Makes a main-menu button report its id to MainMenu on the root Main Camera while hovered,
 * clearing it and restoring blueButton on exit.
 */
using UnityEngine;

public class MenuObjects : MonoBehaviour {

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
GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
}
}
