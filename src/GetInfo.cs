/*
 * Handles one shop entry. Hovering shows its description from the ShopController on MapController,
 * leaving restores the shop's default text, and a click buys it. The field from is the item index
 * shared by DescribtionItem, PriceItem and StaticGame.Item.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GetInfo: MonoBehaviour , IPointerEnterHandler  , IPointerExitHandler{

	public int from;
	GameObject InfoObject;
	public GameObject textObject;
	
	void Start(){
	
	 InfoObject = GameObject.Find ("MapController");
		// Replaces any inspector value with the object named Text; if there is none, the hover
		// handlers do nothing.
		textObject = GameObject.Find ("Text");
		if (textObject != null) {
			textObject.GetComponent<RectTransform> ().localPosition = new Vector3 (-75, -17, 17);
			textObject.GetComponent<Text> ().alignment = TextAnchor.MiddleCenter;
			// The default centered text is description 12 in PetShop and 13 in PlantShop.
			if(StaticGame.Where == "PetShop"){
				textObject.GetComponent<Text> ().text = InfoObject.GetComponent<ShopController> ().DescribtionItem[12];
			}else if(StaticGame.Where == "PlantShop"){
				textObject.GetComponent<Text> ().text = InfoObject.GetComponent<ShopController> ().DescribtionItem[13];
			}

		}
	}

    void Update()
    {
        // A counter object named EnoughText shows how many of its item are owned, every frame.
        if (transform.name == "EnoughText")
        {
            GetComponent<Text>().text = StaticGame.Item[from].ToString();
        }

    }
	

	public void OnPointerEnter (PointerEventData eventData){
		if (textObject != null) {
			textObject.GetComponent<RectTransform> ().localPosition = new Vector3 (-180, -17, 17);
			textObject.GetComponent<Text> ().alignment = TextAnchor.MiddleLeft;
			textObject.GetComponent<Text> ().text = InfoObject.GetComponent<ShopController> ().DescribtionItem[from];
		}

	}
	
	public void OnPointerExit (PointerEventData eventData){
		if (textObject != null) {
			textObject.GetComponent<RectTransform> ().localPosition = new Vector3 (-75, -17, 17);
			textObject.GetComponent<Text> ().alignment = TextAnchor.MiddleCenter;
			if(StaticGame.Where == "PetShop"){
				textObject.GetComponent<Text> ().text = InfoObject.GetComponent<ShopController> ().DescribtionItem[12];
			}else if(StaticGame.Where == "PlantShop"){
				textObject.GetComponent<Text> ().text = InfoObject.GetComponent<ShopController> ().DescribtionItem[13];
			}
			
		}
	}
	
	public void OnMouseDown () {
		if (StaticGame.Money >= InfoObject.GetComponent<ShopController> ().PriceItem [from]) {
						// Item 0 can be bought only while fewer than 5 are owned. For example,
						// with Item[0] at 5 the click does nothing and no money is taken.
						if (from == 0 && StaticGame.Item [0] < 5 || from != 0) {
								StaticGame.Money -= InfoObject.GetComponent<ShopController> ().PriceItem [from];
								// Items 1 and 10 come in packs of 20, item 11 in packs of 50, and
								// all others one at a time.
								if (from == 10 || from == 1) {
										StaticGame.Item [from] += 20;
								} else if(from == 11) {
									StaticGame.Item [from] += 50;
								}else
                                {
                                    StaticGame.Item[from] += 1;
                                }
                                // Spawns the popup at this entry's position, showing the price
                                // spent, under Canvas.
                                GameObject temp = Instantiate(InfoObject.GetComponent<ShopController>().popup, transform.position, Quaternion.identity) as GameObject;
                                temp.GetComponent<Text>().text = "-" + InfoObject.GetComponent<ShopController>().PriceItem[from];
                                temp.transform.parent = GameObject.Find("Canvas").transform;
    
						}
				}

	}
}
