/*
 * Makes a 3D menu button report its id to the IGM on /inGaimMenu/inGaimMenuCamera while hovered,
 * then clear number to 0 and restore blueButton on exit.
 */
using UnityEngine;

public class IGMObjects : MonoBehaviour
{

    public int id;
    public Sprite blueButton;
    public Sprite greenButton;

    void OnMouseOver()
    {
        GameObject game = GameObject.Find("/inGaimMenu/inGaimMenuCamera");
        IGM meniu = game.gameObject.GetComponent<IGM>();
        meniu.number = id;
    }

    void OnMouseExit()
    {
        GameObject game = GameObject.Find("/inGaimMenu/inGaimMenuCamera");
        IGM meniu = game.gameObject.GetComponent<IGM>();
        meniu.number = 0;
        GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
    }
}
