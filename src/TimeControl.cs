/*
 * Advances the game by one day when clicked; Awake collects plots and pets by tag once. Each click
 * bumps StaticGame.Day, reloads the home field, turns fed visible pets' food into eggs, then steps
 * every plot's growth from that day's water, fertilizer and insects.
 */
using UnityEngine;

public class TimeControl : MonoBehaviour {

	GameObject[] TimingEndDay = new GameObject[48];
	GameObject[] TimePetEndDay = new GameObject[48];
	public static int A = 0;
	// Use this for initialization
	void Awake () {
		SeedControl.OpenMap ();
		// FindGameObjectsWithTag returns only active objects, so anything inactive at Awake never
		// gets stepped.
		TimingEndDay = GameObject.FindGameObjectsWithTag("Timing");
		TimePetEndDay = GameObject.FindGameObjectsWithTag("Pettimeming");
		Changemap.Changemaps ();
	}
	
	void Start () {
		
	}
	void Update () {

	}
	void reset(FarMControl slot){
		slot.waterRecieve = false;
		slot.FertilizerRecieve = false;
	}
	public void OnMouseUp(){
		StaticGame.Day++;
		StaticGame.Where = "HomeField";
		SeedControl.OpenMap();
		Changemap.Changemaps();
		foreach(GameObject pets in TimePetEndDay){
			Debug.Log("in");
			PetControl petControl = pets.transform.GetComponent<PetControl>();
			for(int i=0;i<petControl.Pet.Length;i++){
				// An egg appears only for a visible pet that had food; food is then cleared for
				// every pet.
				if(PetControl.Havefood[i]&&petControl.Pet[i].transform.renderer.enabled){
					petControl.Egg[i].transform.renderer.enabled = true;
					petControl.Egg[i].transform.collider2D.enabled = true;
				}
				petControl.PetFood[i].transform.renderer.enabled = false;
				PetControl.Havefood[i] = false;
				petControl.PetHut[i].GetComponent<PetfoodControl>().HaveFood = false;
			}
		}
		foreach(GameObject slot in TimingEndDay){
			FarMControl Far = slot.GetComponent<FarMControl>();
			if(Far.Fruit!=0 && Far.Fruit!=99 && Far.Fruit!=100){
				// Daily change: water +1, fertilizer +1, neither -1, insect -1; both plus an
				// insect nets +1.
				if(Far.waterRecieve){
					Far.CurrDay ++;
				}
				if(Far.FertilizerRecieve){
					Far.CurrDay ++;
				}
				if(!Far.waterRecieve && !Far.FertilizerRecieve){
					Far.CurrDay --;
				}
				if(Far.inSect){
					Far.CurrDay --;
				}
				// Example below max level: CurrDay 2, DayGrow 3, both given reaches 4, so the
				// level rises and CurrDay returns to 0.
				if(Far.LVSeed == Far.MaxLv){
					Far.CurrDay -= Far.DayGrow;
				}if(Far.CurrDay >= Far.DayGrow && Far.LVSeed != Far.MaxLv){
					Far.LVSeed ++;
					Far.CurrDay = 0;
				}
				if(Far.CurrDay < Far.DeathDay){
					Far.LVSeed = 0;
					Far.CurrDay = 0;
					Far.DayGrow = 99;
					Far.inSect = false;
					Far.Fruit = 100;
				}
				reset(Far);
				if(Far.LVSeed > 1 && !Far.inSect){
					// Range(0,100) gives 0 to 99; mod 10 below 2 is a 20% insect chance.
					int roll = UnityEngine.Random.Range(0,100)%10
						;
					if(roll < 2)
						Far.inSect = true;
					else
						Far.inSect = false;
					Far.Insect.renderer.enabled = Far.inSect;
				}
			}
			// Runs for every plot, skipped ones included, except a slot still at 99: it has not
			// started, so it holds none of the state that StaticGame loaded for its field.
			if(Far.Fruit!=99)
				Far.LinktoStatic();
		}
	}
}
