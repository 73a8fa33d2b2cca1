/*
 * Writes the day and money into this object's Text on every frame, worded by StaticGame.Where. The
 * home view adds a prompt to press the clock, the two shops show money only, and every other place
 * puts day and money on two lines.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowInfoDay : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (StaticGame.Where == "Inhome")
        {
            gameObject.GetComponent<Text>().text = "Day : "+StaticGame.Day+"\tMoney : "+StaticGame.Money+"\n\n\n Please press the clock for end day";
        }
        else if (StaticGame.Where == "PetShop")
        {
            gameObject.GetComponent<Text>().text = "Money : "+StaticGame.Money;
        }
        else if(StaticGame.Where == "PlantShop")
        {
            gameObject.GetComponent<Text>().text = "Money : " + StaticGame.Money;
        }
        else
        {
            gameObject.GetComponent<Text>().text = "Day : " + StaticGame.Day + "\nMoney : " + StaticGame.Money;
        }

	}
}
