/*
 * Drives one crop slot on a farm plot: the slot number is parsed from the object's own name, and
 * the plot comes from its grandparent's name (InPlant1 to InPlant4). Start loads the slot's state
 * from the StaticGame per-plot arrays and then from PlayerPrefs. Each frame, Update derives crop
 * stats and the crop id from SeedControl and picks the tint and sprite. Clicks apply the tool in
 * SeedControl.Tool and end with LinktoStatic, so StaticGame and SeedControl hold the state shared
 * between slots.
 */
using UnityEngine;

public class FarMControl : MonoBehaviour {

	public int LVSeed;
	public int CurrDay;
	/// <summary>
	/// Crop id. 0 and 99 show no crop sprite and 100 shows the Death sprite; any other value
	/// indexes StaticGame.AllSprite. 99 is the value before any state is loaded.
	/// </summary>
	public int Fruit = 99;
	public bool waterRecieve;
	public bool FertilizerRecieve;
	public bool inSect;
	/// <summary>
	/// Local scale captured at the end of Start.
	/// </summary>
	public Vector3 FistScale;
	public Sprite Death;
	public Transform Seed;
	public Transform Insect;
	GameObject InfoObject;
	/// <summary>
	/// DayGrow, DeathDay and Price keep these defaults unless Setting overwrites them, which it
	/// does only for crop ids 2 to 9.
	/// </summary>
	public int DayGrow = 2;
	public int DeathDay = 2;
	/// <summary>
	/// Growth level needed to harvest with Pick; LVSeed must equal it exactly.
	/// </summary>
	public int MaxLv = 3;
	public int Price = 200;

	void Awake(){
		// Takes the child named Insect as the pest overlay. With several such children the last
		// one wins, and with none the inspector value stays. Awake runs before Start, so this is
		// set before any click.
		foreach (Transform child in transform) {
			if(child.transform.name == "Insect"){
				Insect = child;
			}
		}
	}

	void Start(){
		// StaticToThis copies from the StaticGame arrays first, then LoadP1 to LoadP4 overwrite
		// that with any PlayerPrefs values, so saved values take precedence.
		StaticToThis();
		if (transform.parent.parent.name == "InPlant1") {
			LoadP1();	
		}
		if (transform.parent.parent.name == "InPlant2") {
			LoadP2();	
		}
		if (transform.parent.parent.name == "InPlant3") {
			LoadP3();	
		}
		if (transform.parent.parent.name == "InPlant4") {
			LoadP4();	
		}
		FistScale = transform.localScale;
		InfoObject = GameObject.Find("MapController");
	}

	/// <summary>
	/// Restores plot 1 slot state from PlayerPrefs. Keys are a prefix plus the slot number from
	/// transform.name, and a value is read when a key with that prefix exists for any index below
	/// the StaticGame array length. Flags are stored as ints: 0 reads back as true and any other
	/// value as false.
	/// </summary>
	void LoadP1(){
		for (int i = 0; i < StaticGame.LVSeedP1.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedLvseedp1" + i)) {
				LVSeed = PlayerPrefs.GetInt ("savedLvseedp1" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.FruitP1.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedFriutp1" + i)) {
				Fruit = PlayerPrefs.GetInt ("savedFriutp1" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.CurrDayP1.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedCurrdayp1" + i)) {
				CurrDay = PlayerPrefs.GetInt ("savedCurrdayp1" + int.Parse (transform.name));
			}
		}
		// Water for plot 1 is checked against the slot's own key and read once, not inside a loop.
		if (PlayerPrefs.HasKey ("savedWaterp1" + int.Parse (transform.name))) {

			if(PlayerPrefs.GetInt("savedWaterp1"+ int.Parse (transform.name))==0){
				waterRecieve = true;
				Debug.Log(waterRecieve);
				Debug.Log(PlayerPrefs.GetInt("savedWaterp1"+ int.Parse (transform.name)));
			}else{
				waterRecieve = false;
			}
		}
		
		for (int i = 0; i < StaticGame.FertilizerRecieveP1.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedFertilizerp1" + i)) {
				if(PlayerPrefs.GetInt("savedFertilizerp1"+ int.Parse (transform.name))==0){
					FertilizerRecieve = true;
				}else{
					FertilizerRecieve = false;
				}
			}
		}

		for (int i = 0; i < StaticGame.InsectP1.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedInsectp1" + i)) {
				if(PlayerPrefs.GetInt("savedInsectp1"+ int.Parse (transform.name))==0){
					inSect = true;
				}else{
					inSect = false;
				}
			}
		}
	}

	/// <summary>
	/// Same key scheme as LoadP1 with p2 keys and the P2 arrays; water is read in the same loop
	/// form as the other fields.
	/// </summary>
	void LoadP2(){
		for (int i = 0; i < StaticGame.LVSeedP2.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedLvseedp2" + i)) {
				LVSeed = PlayerPrefs.GetInt ("savedLvseedp2" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.FruitP2.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedFriutp2" + i)) {
				Fruit = PlayerPrefs.GetInt ("savedFriutp2" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.CurrDayP2.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedCurrdayp2" + i)) {
				CurrDay = PlayerPrefs.GetInt ("savedCurrdayp2" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.WaterReP2.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedWaterp2" + i)) {
				if(PlayerPrefs.GetInt("savedWaterp2"+ int.Parse (transform.name))==0){
					waterRecieve = true;
				}else{
					waterRecieve = false;
				}
			}
		}
		
		for (int i = 0; i < StaticGame.FertilizerRecieveP2.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedFertilizerp2" + i)) {
				if(PlayerPrefs.GetInt("savedFertilizerp2"+ int.Parse (transform.name))==0){
					FertilizerRecieve = true;
				}else{
					FertilizerRecieve = false;
				}
			}
		}

		for (int i = 0; i < StaticGame.InsectP2.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedInsectp2" + i)) {
				if(PlayerPrefs.GetInt("savedInsectp2"+ int.Parse (transform.name))==0){
					inSect = true;
				}else{
					inSect = false;
				}
			}
		}
	}

	/// <summary>
	/// Plot 3 counterpart of LoadP2, using p3 keys.
	/// </summary>
	void LoadP3(){
		for (int i = 0; i < StaticGame.LVSeedP3.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedLvseedp3" + i)) {
				LVSeed = PlayerPrefs.GetInt ("savedLvseedp3" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.FruitP3.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedFriutp3" + i)) {
				Fruit = PlayerPrefs.GetInt ("savedFriutp3" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.CurrDayP3.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedCurrdayp3" + i)) {
				CurrDay = PlayerPrefs.GetInt ("savedCurrdayp3" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.WaterReP3.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedWaterp3" + i)) {
				if(PlayerPrefs.GetInt("savedWaterp3"+ int.Parse (transform.name))==0){
					waterRecieve = true;
				}else{
					waterRecieve = false;
				}
			}
		}
		
		for (int i = 0; i < StaticGame.FertilizerRecieveP3.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedFertilizerp3" + i)) {
				if(PlayerPrefs.GetInt("savedFertilizerp3"+ int.Parse (transform.name))==0){
					FertilizerRecieve = true;
				}else{
					FertilizerRecieve = false;
				}
			}
		}

		for (int i = 0; i < StaticGame.InsectP3.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedInsectp3" + i)) {
				if(PlayerPrefs.GetInt("savedInsectp3"+ int.Parse (transform.name))==0){
					inSect = true;
				}else{
					inSect = false;
				}
			}
		}
	}

	/// <summary>
	/// Plot 4 counterpart of LoadP2, using p4 keys.
	/// </summary>
	void LoadP4(){
		for (int i = 0; i < StaticGame.LVSeedP4.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedLvseedp4" + i)) {
				LVSeed = PlayerPrefs.GetInt ("savedLvseedp4" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.FruitP4.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedFriutp4" + i)) {
				Fruit = PlayerPrefs.GetInt ("savedFriutp4" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.CurrDayP4.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedCurrdayp4" + i)) {
				CurrDay = PlayerPrefs.GetInt ("savedCurrdayp4" + int.Parse (transform.name));
			}
		}
		for (int i = 0; i < StaticGame.WaterReP4.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedWaterp4" + i)) {
				if(PlayerPrefs.GetInt("savedWaterp4"+ int.Parse (transform.name))==0){
					waterRecieve = true;
				}else{
					waterRecieve = false;
				}
			}
		}
		
		for (int i = 0; i < StaticGame.FertilizerRecieveP4.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedFertilizerp4" + i)) {
				if(PlayerPrefs.GetInt("savedFertilizerp4"+ int.Parse (transform.name))==0){
					FertilizerRecieve = true;
				}else{
					FertilizerRecieve = false;
				}
			}
		}

		for (int i = 0; i < StaticGame.InsectP4.Length; i++ ) {
			if (PlayerPrefs.HasKey ("savedInsectp4" + i)) {
				if(PlayerPrefs.GetInt("savedInsectp4"+ int.Parse (transform.name))==0){
					inSect = true;
				}else{
					inSect = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Maps the crop id to growth days, sale price and DeathDay. For example, Fruit 8 gives DayGrow
	/// 3 and Price 350, so a mature crop of it earns 350 on Pick. Ids outside 2 to 9 keep whatever
	/// values the fields last held.
	/// </summary>
	void Setting(){
			if(Fruit==2){
				DayGrow = 1;
				Price = 50;
				DeathDay = -2;
			}else if(Fruit==3){
				DayGrow = 1;
				Price = 60;
				DeathDay = -2;
			}else if(Fruit==4){
				DayGrow = 1;
				Price = 75;
				DeathDay = -2;
			}else if(Fruit==5){
				DayGrow = 2;
				Price = 150;
				DeathDay = -2;
			}else if(Fruit==6){
				DayGrow = 2;
				Price = 160;
				DeathDay = -2;
			}else if(Fruit==7){
				DayGrow = 2;
				Price = 200;
				DeathDay = -2;
			}else if(Fruit==8){
				DayGrow = 3;
				Price = 350;
				DeathDay = -2;
			}else if(Fruit==9){
				DayGrow = 2;
				Price = 500;
				DeathDay = -2;
			}
	}

	/// <summary>
	/// Reloads Fruit from the SeedControl array of the plot named by StaticGame.Where, not by the
	/// grandparent, at this slot's index. A dead crop (100) is kept until Cut sets Fruit to 0. If
	/// Where names none of the four plots, Fruit is unchanged. Update calls this every frame, so
	/// SeedControl, not Fruit, is the lasting source of the crop id.
	/// </summary>
	void SetFruit(){
		if (Fruit == 100) {
				}
		else if (StaticGame.Where == "InPlant1") {
				Fruit = SeedControl.Plant1 [int.Parse (transform.name)];
		} else if (StaticGame.Where == "InPlant2") {
			Fruit = SeedControl.Plant2 [int.Parse (transform.name)];
		} else if (StaticGame.Where == "InPlant3") {
			Fruit = SeedControl.Plant3 [int.Parse (transform.name)];
		} else if (StaticGame.Where == "InPlant4") {
			Fruit = SeedControl.Plant4 [int.Parse (transform.name)];
		} 
	}

	/// <summary>
	/// Copies this slot's entry from its plot's StaticGame arrays into the fields. A non-numeric
	/// object name makes int.Parse throw, and a slot number past the array length throws
	/// IndexOutOfRangeException. Any other grandparent name leaves the fields untouched.
	/// </summary>
	public void StaticToThis(){
		if (transform.parent.parent.name == "InPlant1") {
			LVSeed = StaticGame.LVSeedP1 [int.Parse (transform.name)];
			CurrDay = StaticGame.CurrDayP1 [int.Parse (transform.name)];
			waterRecieve = StaticGame.WaterReP1 [int.Parse (transform.name)];
			FertilizerRecieve = StaticGame.FertilizerRecieveP1 [int.Parse (transform.name)];
			Fruit = StaticGame.FruitP1 [int.Parse (transform.name)];
			inSect = StaticGame.InsectP1 [int.Parse (transform.name)];
		}
		if (transform.parent.parent.name == "InPlant2") {
			LVSeed = StaticGame.LVSeedP2 [int.Parse (transform.name)];
			CurrDay = StaticGame.CurrDayP2 [int.Parse (transform.name)];
			waterRecieve = StaticGame.WaterReP2 [int.Parse (transform.name)];
			FertilizerRecieve = StaticGame.FertilizerRecieveP2 [int.Parse (transform.name)];
			Fruit = StaticGame.FruitP2 [int.Parse (transform.name)];
			inSect = StaticGame.InsectP2 [int.Parse (transform.name)];
		}
		if (transform.parent.parent.name == "InPlant3") {
			LVSeed = StaticGame.LVSeedP3 [int.Parse (transform.name)];
			CurrDay = StaticGame.CurrDayP3 [int.Parse (transform.name)];
			waterRecieve = StaticGame.WaterReP3 [int.Parse (transform.name)];
			FertilizerRecieve = StaticGame.FertilizerRecieveP3 [int.Parse (transform.name)];
			Fruit = StaticGame.FruitP3 [int.Parse (transform.name)];
			inSect = StaticGame.InsectP3 [int.Parse (transform.name)];
		}
		if (transform.parent.parent.name == "InPlant4") {
			LVSeed = StaticGame.LVSeedP4 [int.Parse (transform.name)];
			CurrDay = StaticGame.CurrDayP4 [int.Parse (transform.name)];
			waterRecieve = StaticGame.WaterReP4 [int.Parse (transform.name)];
			FertilizerRecieve = StaticGame.FertilizerRecieveP4 [int.Parse (transform.name)];
			Fruit = StaticGame.FruitP4 [int.Parse (transform.name)];
			inSect = StaticGame.InsectP4 [int.Parse (transform.name)];
		}
	}

	/// <summary>
	/// Inverse of StaticToThis: writes all six fields into the same array entries, so a later
	/// StaticToThis on this or another instance reads them back.
	/// </summary>
	public void LinktoStatic(){
		if (transform.parent.parent.name == "InPlant1") {
			StaticGame.LVSeedP1 [int.Parse (transform.name)] = LVSeed;
			StaticGame.CurrDayP1 [int.Parse (transform.name)] = CurrDay;
			StaticGame.WaterReP1 [int.Parse (transform.name)] = waterRecieve;
			StaticGame.FertilizerRecieveP1 [int.Parse (transform.name)] = FertilizerRecieve;
			StaticGame.FruitP1 [int.Parse (transform.name)] = Fruit ;
			StaticGame.InsectP1 [int.Parse (transform.name)] = inSect;
		}
		if (transform.parent.parent.name == "InPlant2") {
			StaticGame.LVSeedP2 [int.Parse (transform.name)] = LVSeed;
			StaticGame.CurrDayP2 [int.Parse (transform.name)] = CurrDay;
			StaticGame.WaterReP2 [int.Parse (transform.name)] = waterRecieve;
			StaticGame.FertilizerRecieveP2 [int.Parse (transform.name)] = FertilizerRecieve;
			StaticGame.FruitP2 [int.Parse (transform.name)] =  Fruit;
			StaticGame.InsectP2 [int.Parse (transform.name)] = inSect;
		}
		if (transform.parent.parent.name == "InPlant3") {
			StaticGame.LVSeedP3 [int.Parse (transform.name)] =  LVSeed;
			StaticGame.CurrDayP3 [int.Parse (transform.name)] =  CurrDay;
			StaticGame.WaterReP3 [int.Parse (transform.name)] =  waterRecieve;
			StaticGame.FertilizerRecieveP3 [int.Parse (transform.name)] =  FertilizerRecieve;
			StaticGame.FruitP3 [int.Parse (transform.name)] = Fruit ;
			StaticGame.InsectP3 [int.Parse (transform.name)] = inSect;
		}
		if (transform.parent.parent.name == "InPlant4") {
			StaticGame.LVSeedP4 [int.Parse (transform.name)] = LVSeed;
			StaticGame.CurrDayP4 [int.Parse (transform.name)] = CurrDay;
			StaticGame.WaterReP4 [int.Parse (transform.name)] = waterRecieve;
			StaticGame.FertilizerRecieveP4 [int.Parse (transform.name)] = FertilizerRecieve;
			StaticGame.FruitP4 [int.Parse (transform.name)] = Fruit;
			StaticGame.InsectP4 [int.Parse (transform.name)] = inSect;
		}
	}

	/// <summary>
	/// Setting runs before SetFruit, so stats use the Fruit value from the previous frame until the
	/// next Update.
	/// </summary>
	void Update () {
		Setting();
		SetFruit();


		// Gray tint marks a watered slot.
		if(waterRecieve){
			GetComponent<SpriteRenderer>().color = Color.gray;
		}else{
			GetComponent<SpriteRenderer>().color = Color.white;
		}


		if (Fruit == 0 || Fruit == 100 || Fruit == 99 ) {
			if(Fruit == 100){
				Seed.GetComponent<SpriteRenderer>().sprite = Death;
			}else{
				Seed.GetComponent<SpriteRenderer>().sprite = null;
			}
		}else{

			// The row is the crop id and the column is the growth level. For example, Fruit 5 at
			// LVSeed 2 shows AllSprite[5][2], so LVSeed must stay within that row's length.
			Seed.GetComponent<SpriteRenderer>().sprite = StaticGame.AllSprite [Fruit] [LVSeed];

		}
	}

	/// <summary>
	/// The SeedControl entry is zeroed as well as Fruit. Otherwise the SetFruit call at the end
	/// would copy the old crop back.
	/// </summary>
	void Cut(){
		if (StaticGame.Where == "InPlant1") {
			SeedControl.Plant1 [int.Parse (transform.name)] = 0;
		} else if (StaticGame.Where == "InPlant2") {
			SeedControl.Plant2 [int.Parse (transform.name)] = 0;
		} else if (StaticGame.Where == "InPlant3") {
			SeedControl.Plant3 [int.Parse (transform.name)] = 0;
		} else if (StaticGame.Where == "InPlant4") {
			SeedControl.Plant4 [int.Parse (transform.name)] = 0;
		} 
		Fruit = 0;
		
		inSect = false;

		// Hides the pest overlay to match the cleared flag.
		Insect.renderer.enabled = inSect;
		
		CurrDay = 0;

		waterRecieve = false;
		FertilizerRecieve = false;
		LVSeed = 0;

		// Stores the emptied slot in this slot's StaticGame entries.
		LinktoStatic();
		SetFruit();
	}

	void OnMouseUp(){
		// Every click plays the click sound through the AudioScript on MapController, whatever the
		// tool.
		GameObject.Find ("MapController").GetComponent<AudioScript> ().OnMouseDown ();

		// Harvest needs the Pick tool, a level exactly at MaxLv, no pests and a live crop (not 0,
		// 99 or 100). The money added is the Price that Setting chose, for example 500 for id 9.
		if (SeedControl.Tool == "Pick" && LVSeed == MaxLv && !inSect && Fruit != 99 && Fruit != 0 && Fruit != 100) {
			StaticGame.Money += Price;
			Debug.Log("Inna");

			Fruit = 0;
			CurrDay = 0;
			LVSeed = 0;
			inSect = false;
			if (StaticGame.Where == "InPlant1") {
				SeedControl.Plant1 [int.Parse (transform.name)] = 0;
			} else if (StaticGame.Where == "InPlant2") {
				SeedControl.Plant2 [int.Parse (transform.name)] = 0;
			} else if (StaticGame.Where == "InPlant3") {
				SeedControl.Plant3 [int.Parse (transform.name)] = 0;
			} else if (StaticGame.Where == "InPlant4") {
				SeedControl.Plant4 [int.Parse (transform.name)] = 0;
			} 
		LinktoStatic();
		SetFruit();
			// Cut also clears the water and fertilizer flags and writes SeedControl for the plot
			// named in StaticGame.Where.
			Cut();
		}

		// Cut empties the slot in any state, including a dead crop (100) that Pick refuses.
		if (SeedControl.Tool == "Cut") {
			Cut();
		}



		// Fertilizer uses one Item[10] and is accepted only while this slot has none; Cut resets
		// the flag.
		if (SeedControl.Tool == "Fertilizer" && StaticGame.Item [10] > 0 && !FertilizerRecieve) {
			StaticGame.Item[10] --;
			FertilizerRecieve = true;
		}

		// Watering only needs a nonzero crop id, so slots at 99 or 100 are also marked watered.
		if (SeedControl.Tool == "Watering" && Fruit != 0) {
			waterRecieve = true;
		}

		// Spray uses one Item[11] per click even when no pests are present, and hides the overlay
		// directly.
		if (SeedControl.Tool == "Spray"  && StaticGame.Item [11] > 0) {

			StaticGame.Item[11] --;
			inSect = false;
			Insect.renderer.enabled = false;

		}
		// Runs after every tool branch, so each click writes the slot to StaticGame and refreshes
		// Fruit from SeedControl, even when no tool matched.
		LinktoStatic();
		SetFruit();
	}
}
