/*
 * Rebuilds the text for each shop item on every frame from the inspector arrays NameItem and
 * PriceItem and the player's counts in StaticGame.Item, so the owned amount stays current after a
 * purchase. Slots 0 to 11 follow the Item indices, and slots 12 and 13 hold fixed greetings.
 * DescribtionItem therefore needs at least 14 entries, and the other two arrays need at least 12.
 */
using UnityEngine;

public class ShopController : MonoBehaviour {
    public string[] NameItem;
    public string[] DescribtionItem;
    public int[] PriceItem;
    public GameObject popup;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Setup();
	}
    void Setup()
    {
        // Each first line reads the name, a tab, "price" and the price, a tab, then "you have" and
        // the count, with the blurb on the lines after. For example, a name Chicken, a price of
        // 100 and 2 owned give Chicken, tab, price 100, tab, you have 2.
        DescribtionItem[0] = NameItem[0]+"\tprice "+PriceItem[0]+"\tyou have "+StaticGame.Item[0]+"\nchicken will lay egg everyday if you feed them.\nYou can sell egg for 40G";
        DescribtionItem[1] = NameItem[1]+"\tprice "+PriceItem[1]+"\tyou have "+StaticGame.Item[1]+"\nyou get 20 food in every pack.";
        DescribtionItem[2] = NameItem[2]+"\tprice " + PriceItem[2] + "\tyou have " + StaticGame.Item[2] + "\ncarrot are easy to plant. You can harvest it after\n9-10 days.";
        DescribtionItem[3] = NameItem[3]+"\tprice " + PriceItem[3] + "\tyou have " + StaticGame.Item[3] + "\nCabbage are easy to plant. You can harvest it after\n900-100 days.";
        DescribtionItem[4] = NameItem[4]+"\tprice " + PriceItem[4] + "\tyou have " + StaticGame.Item[4] + "\nturnip are easy to plant. Growth vesy fast.\nVery good for earn money in short time.";
        DescribtionItem[5] = NameItem[5]+"\tprice " + PriceItem[5] + "\tyou have " + StaticGame.Item[5] + "\nYou need more time for potato,but the price\nis higher.";
        DescribtionItem[6] = NameItem[6]+"\tprice " + PriceItem[6] + "\tyou have " + StaticGame.Item[6] + "\nPumpkin You need more time for potato,but the price\nis highersgsdgsdgsgsdgsdgs.";
        DescribtionItem[7] = NameItem[7]+"\tprice " + PriceItem[7] + "\tyou have " + StaticGame.Item[7] + "\nStrawberry are more difficult to plant,but the\nprice is very high.";
        DescribtionItem[8] = NameItem[8]+"\tprice " + PriceItem[8] + "\tyou have " + StaticGame.Item[8] + "\ni like this plant because i can harvest it more than\n3 times and the price also high.";
        DescribtionItem[9] = NameItem[9]+"\tprice " + PriceItem[9] + "\tyou have " + StaticGame.Item[9] + "\nVery high price,but need more time.";
        DescribtionItem[10] = NameItem[10] + "\tprice " + PriceItem[10] + "\tyou have " + StaticGame.Item[10] + "\nfertilizer can make the plant grow faster, you\nget 50 per pack.";
        DescribtionItem[11] = NameItem[11] + "\tprice " + PriceItem[11] + "\tyou have " + StaticGame.Item[11] + "\nSpray in to the plant that infected by some bug\nyou can use 20 times per bottle.";
        // Indices 12 and 13 depend on no count and are written again unchanged on each frame.
        DescribtionItem[12] = "Welcome to my farm\nSelect something that you need.";
        DescribtionItem[13] = "Welcome to my shop\nSelect the item that you need.";


    }
}
