using UnityEngine;

/// <summary>
/// Ends a level: stops the timer, opens the pause menu except on the last level, and keeps the
/// lowest finish time per level in PlayerPrefs. script and script2 must be assigned in the
/// inspector, since OnTriggerEnter uses both without a null check.
/// </summary>
[System.Serializable]
public class EndTimer2 : MonoBehaviour 
{
	public GUIscript2 script;
	public timer script2;
		
	/// <summary>
	/// Finish time in the timer's units; a smaller value is a better result.
	/// </summary>
	public float score; 										//variabila scorului
	public int scoreGP;
	public string scoreHMS;
	public string newScoreHMS;
	public float FirstScore;									//cel mai mic scor
	public string FirstScoreString;
	public string oldScoreString;
	public float newScore;
	public int newScoreGP;
	public float oldScore;
	public bool EndOfLevel;								//sfarsitul nivelului
	public string LevelName;									//numele nivelului 
	/// <summary>
	/// True only when this run beat an existing stored time, never on a level's first completion.
	/// </summary>
	public bool newRecord;
	public int i=0;									
	
	public void Start()
	{
		// UpdateHScore runs before LevelName is set, which is why it reads the level name itself
		// instead of using the field.
		UpdateHScore();
		newRecord=false;																//presupunem ca nu este inca un record
		// LevelName chooses which PlayerPrefs keys AddScore uses; it must match the scene names
		// exactly, or the finish time is not saved.
		LevelName = Application.loadedLevelName;			 							//numele nivelului pe care se desfasoara jocul
	}
	
	/// <summary>
	/// Any collider entering this trigger ends the level; nothing here checks what entered, and a
	/// second entry runs the save again with the timer already stopped.
	/// </summary>
	public void OnTriggerEnter (Collider collision)
	{	
		// On "level3", the last level, the pause menu is not opened and EndOfLevel stays unset.
		if (LevelName != "level3") {												//checkam daca nu suntem in ultimul nivel. Daca nu suntem avem nevoie de variabila EndOfLevel pt a deschide meniul distractiv si GP
		EndOfLevel = true;														//Inchide GP
		script.pausefunction=true;																//Deschide meniul distractiv
		}
		// The timer is disabled before its values are read, so the time, text and GP value all
		// come from the same frame.
		script2.enabled=false;														//Opreste timer.cs
		score = script2.guiTime;													//Returneaza variabila guiTime din timer.cs in variabila score a acestui script
		scoreHMS = script2.textTime;
		scoreGP = script2.guiTimeGP;
		// The fields score and scoreHMS are passed in, while scoreGP is read by AddScore straight
		// from the field, so it must be set before this call.
		AddScore(score,scoreHMS);													//Adauga variabila score si variabila scoreHMS in AddScore pentru verificare si salvare eventuala a datelor 
	}
	
	/// <summary>
	/// Saves the run as the level's best time when it is faster than the stored one. Each level
	/// name maps to its own key suffix (for example "level0" to "Hedge", "level3" to "Volcano"); a
	/// level name matching none of the branches stores nothing. Three keys are written together per
	/// level: the float time, the "GP" int and the display string, so they always describe the same
	/// run.
	/// </summary>
	public void AddScore(float score ,string scoreHMS){
		newScore = score;
		newScoreGP = scoreGP;
		newScoreHMS = scoreHMS;
		if(LevelName == "level1"){                     	 
			// The loop runs exactly once with i = 0, so every key here starts with "0";
			// UpdateHScore reads the same literal "0..." keys, and the two must stay in step or
			// the stored best time will not show on the next load.
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScore")){  				//Daca exista
					// Lower time is better: the stored value is replaced only when it is strictly
					// greater than this run, so an equal time is not a new record and leaves
					// newRecord false.
					if(PlayerPrefs.GetFloat(i+"HScore") > newScore){ 			//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScore"); 			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreString");
						// The float, the GP int and the string must be written together; updating
						// only some of them would leave the displayed best time out of step with
						// the stored value.
						PlayerPrefs.SetFloat(i+"HScore", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScoreGP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreString", newScoreHMS);
						// After a new record, newScore and newScoreHMS are swapped to hold the
						// previous best rather than the run just finished, so anything reading
						// these fields afterwards sees the beaten time, not the new one.
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScore", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScoreGP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreString", newScoreHMS);
					newRecord = false;
				}
			}
		}

		if(LevelName == "level0"){                    		  
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScoreHedge")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScoreHedge") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScoreHedge");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreStringHedge");
						PlayerPrefs.SetFloat(i+"HScoreHedge", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScoreHedgeGP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreStringHedge", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScoreHedge", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScoreHedgeGP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreStringHedge", newScoreHMS);
					newRecord = false;
				}
			}
		}
	
		if(LevelName == "level_0_5_rainy"){                    		   
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScoreRainy")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScoreRainy") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScoreRainy");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreStringRainy");
						PlayerPrefs.SetFloat(i+"HScoreRainy", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScoreRainyGP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreStringRainy", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScoreRainy", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScoreRainyGP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreStringRainy", newScoreHMS);
					newRecord = false;
				}
		}
	}

		
		if(LevelName == "level2_circle"){                    	    
			for(i=0;i<1;i++){     									//Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScoreCircle")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScoreCircle") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScoreCircle");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreStringCircle");
						PlayerPrefs.SetFloat(i+"HScoreCircle", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScoreCircleGP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreStringCircle", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScoreCircle", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScoreCircleGP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreStringCircle", newScoreHMS);
					newRecord = false;
				}
			}
		}
		
		if(LevelName == "level3"){                     		   
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScoreVolcano")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScoreVolcano") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScoreVolcano");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreStringVolcano");
						PlayerPrefs.SetFloat(i+"HScoreVolcano", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScoreVolcanoGP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreStringVolcano", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScoreVolcano", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScoreVolcanoGP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreStringVolcano", newScoreHMS);
					newRecord = false;
				}
			}
		}

		if(LevelName == "level_birthday"){                     		   
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScoreBirthday")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScoreBirthday") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScoreBirthday");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreStringBirthday");
						PlayerPrefs.SetFloat(i+"HScoreBirthday", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScoreBirthdayGP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreStringBirthday", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScoreBirthday", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScoreBirthdayGP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreStringBirthday", newScoreHMS);
					newRecord = false;
				}
			}
		}

		if(LevelName == "level_minecraft"){                    	 
			for(i=0;i<1;i++){											//Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScoreMinecraft")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScoreMinecraft") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScoreMinecraft");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreStringMinecraft");
						PlayerPrefs.SetFloat(i+"HScoreMinecraft", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScoreMinecraftGP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreStringMinecraft", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScoreMinecraft", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScoreMinecraftGP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreStringMinecraft", newScoreHMS);
					newRecord = false;
				}
		}
	}

		if(LevelName == "level0_v2"){
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScore0V2")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScore0V2") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScore0V2");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreString0V2");
						PlayerPrefs.SetFloat(i+"HScore0V2", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScore0V2GP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreString0V2", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScore0V2", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScore0V2GP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreString0V2", newScoreHMS);
					newRecord = false;
				}
		}
	}

		if(LevelName == "level1_v2"){
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScore1V2")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScore1V2") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScore1V2");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreString1V2");
						PlayerPrefs.SetFloat(i+"HScore1V2", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScore1V2GP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreString1V2", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScore1V2", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScore1V2GP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreString1V2", newScoreHMS);
					newRecord = false;
				}
		}
	}

				if(LevelName == "level2_v2"){
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScore2V2")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScore2V2") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScore2V2");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreString2V2");
						PlayerPrefs.SetFloat(i+"HScore2V2", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScore2V2GP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreString2V2", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScore2V2", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScore2V2GP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreString2V2", newScoreHMS);
					newRecord = false;
				}
		}
	}

				if(LevelName == "level3_v2"){
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScore3V2")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScore3V2") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScore3V2");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreString3V2");
						PlayerPrefs.SetFloat(i+"HScore3V2", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScore3V2GP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreString3V2", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScore3V2", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScore3V2GP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreString3V2", newScoreHMS);
					newRecord = false;
				}
		}
	}

				if(LevelName == "level4_v2"){
			for(i=0;i<1;i++){                                       //Citeste key i cu scorul pentru acest nivel
				if(PlayerPrefs.HasKey(i+"HScore4V2")){  			//Daca exista
					if(PlayerPrefs.GetFloat(i+"HScore4V2") > newScore){ 		//checkam daca scorul key este mai mare decat scorul jucatorului
						oldScore = PlayerPrefs.GetFloat(i+"HScore4V2");			//fost record
						oldScoreString = PlayerPrefs.GetString(i+"HScoreString4V2");
						PlayerPrefs.SetFloat(i+"HScore4V2", newScore);    //noul record
						PlayerPrefs.SetInt(i+"HScore4V2GP", newScoreGP);
						PlayerPrefs.SetString(i+"HScoreString4V2", newScoreHMS);
						newScore = oldScore;//salvam in newScore scorul mai mic
						newScoreHMS = oldScoreString;
						newRecord = true;
	
					}
				}
				else{
					PlayerPrefs.SetFloat(i+"HScore4V2", newScore);				//daca nu exista salvam scorul 
					PlayerPrefs.SetInt(i+"HScore4V2GP", newScoreGP);
					PlayerPrefs.SetString(i+"HScoreString4V2", newScoreHMS);
					newRecord = false;
				}
		}
	}

	}



	/// <summary>
	/// Loads the stored best time for the current level into FirstScore and FirstScoreString for
	/// display. If nothing is stored yet, PlayerPrefs returns its defaults, 0 for the float and an
	/// empty string, so a level never finished shows a best time of 0.
	/// </summary>
	public void UpdateHScore(){
		// A local LevelName is used here because Start calls this method before the field is
		// assigned.
		string LevelName = Application.loadedLevelName; 	
		if(LevelName == "level1"){
			FirstScore = PlayerPrefs.GetFloat("0HScore");
			FirstScoreString = PlayerPrefs.GetString("0HScoreString");
		}
		if(LevelName == "level0"){
			FirstScore = PlayerPrefs.GetFloat("0HScoreHedge");
			FirstScoreString = PlayerPrefs.GetString("0HScoreStringHedge");
		}
		if(LevelName == "level_0_5_rainy"){
			FirstScore = PlayerPrefs.GetFloat("0HScoreRainy");
			FirstScoreString = PlayerPrefs.GetString("0HScoreStringRainy");
		}
		if(LevelName == "level2_circle"){
			FirstScore = PlayerPrefs.GetFloat("0HScoreCircle");
			FirstScoreString = PlayerPrefs.GetString("0HScoreStringCircle");
		}
		if(LevelName == "level3"){
			FirstScore = PlayerPrefs.GetFloat("0HScoreVolcano");
			FirstScoreString = PlayerPrefs.GetString("0HScoreStringVolcano");
		}
		if(LevelName == "level_birthday"){
			FirstScore = PlayerPrefs.GetFloat("0HScoreBirthday");
			FirstScoreString = PlayerPrefs.GetString("0HScoreStringBirthday");
		}
		if(LevelName == "level_minecraft"){
			FirstScore = PlayerPrefs.GetFloat("0HScoreMinecraft");
			FirstScoreString = PlayerPrefs.GetString("0HScoreStringMinecraft");
		}
		if(LevelName == "level0_v2"){
			FirstScore = PlayerPrefs.GetFloat("0HScore0V2");
			FirstScoreString = PlayerPrefs.GetString("0HScoreString0V2");
		}
				if(LevelName == "level1_v2"){
			FirstScore = PlayerPrefs.GetFloat("0HScore1V2");
			FirstScoreString = PlayerPrefs.GetString("0HScoreString1V2");
		}
				if(LevelName == "level2_v2"){
			FirstScore = PlayerPrefs.GetFloat("0HScore2V2");
			FirstScoreString = PlayerPrefs.GetString("0HScoreString2V2");
		}
				if(LevelName == "level3_v2"){
			FirstScore = PlayerPrefs.GetFloat("0HScore3V2");
			FirstScoreString = PlayerPrefs.GetString("0HScoreString3V2");
		}
				if(LevelName == "level4_v2"){
			FirstScore = PlayerPrefs.GetFloat("0HScore4V2");
			FirstScoreString = PlayerPrefs.GetString("0HScoreString4V2");
		}
	}

}
