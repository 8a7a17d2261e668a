/*
 * Decides the end of a level from shared static flags. Start resets them, and each frame Update
 * treats WinWin equal to WinPoint while DeadOk is false as a win, and DeadOk as a loss. A win
 * hides At, unlocks the next level once through LevelGo, stores Money.Moneys and runs Wins. A loss
 * plays DeadSound once and runs Lose. Both coroutines show their panel after half a second, and
 * SoundOk, shared by them, lets only the first one to finish play its sounds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Dead  : MonoBehaviour
{
	public static bool DeadOk=false;
	public GameObject L;
	public GameObject W;
	public GameObject T;
	public GameObject At;
	public AudioClip CrackSound;
	public AudioClip DeadSound;
	public AudioClip WinSound;
	public AudioClip FailSound;
	public bool SoundOk;
	public bool shock;
	public static bool DeadSave=false;
	public static bool WinSave=false;
	public static int WinPoint=0;
	public static int WinWin=0;
	public static bool Win=false;
	public bool WinO;
	public bool CanAD;
		/// <summary>
		/// Static fields keep their values across scene loads, so they are cleared here each time;
		/// otherwise a previous level's win or death would carry over.
		/// </summary>
		public virtual void Start() {
			DeadOk=false;DeadSave=false;WinPoint=0;WinWin=0;Win=false;  WinSave=false;
		}
	
	public virtual void Update()
		{
			// CanAD latches, so the ad coroutine starts once per win however many frames Win stays
			// true.
			if(Win&&!CanAD)
			{
				StartCoroutine_Auto(AD ());
				CanAD=true;
			}
			
			// This test passes on every frame once reached, so Wins and the save below are
			// repeated each frame; WinO keeps LevelGo to a single call.
			if(WinWin==WinPoint&&DeadOk==false){
				At.SetActiveRecursively(false);
				if(!WinO)
				{LevelGo ();
					WinO = true;}
				Win=true;
				
				PlayerPrefs.SetInt("Moneys",Money.Moneys);
				
				StartCoroutine_Auto(Wins ());
				WinSave=true;}
			
			if(DeadOk){
				// shock keeps DeadSound to one play, while Lose is still started on every frame
				// that DeadOk holds.
				if(!shock){this.audio.PlayOneShot(DeadSound);shock=true;}
				StartCoroutine_Auto(Lose ());}
				
		}
		
		public virtual IEnumerator Wins ()
		{
			yield return new WaitForSeconds(0.5f);
			W.SetActiveRecursively(true);
			if(!SoundOk){SoundOk=true;
			this.audio.PlayOneShot(CrackSound);
			this.audio.PlayOneShot(WinSound);}
		}
		public virtual IEnumerator AD ()
		{
			yield return new WaitForSeconds(1);
			AdmobAdAndroid.Instance().LoadInterstitialAd(false, null, 0);
		}
		public virtual IEnumerator Lose (){
			yield return new WaitForSeconds(0.5f);
			L.SetActiveRecursively(true);
			if(!SoundOk){
				StartCoroutine_Auto(AD ());
				
				SoundOk=true;
				this.audio.PlayOneShot(FailSound);
			}
			
		}
		
		public virtual  void LevelGo (){
		// Sets the unlock flag of the level after the current one, e.g. Level1.level 5 sets
		// LoadStage.level6go; values outside 1 to 39 unlock nothing.
		if(Level1.level ==1){LoadStage.level2go=1;} if(Level1.level ==2){LoadStage.level3go=1;} if(Level1.level ==3){LoadStage.level4go=1;} if(Level1.level ==4){LoadStage.level5go=1;}
		if(Level1.level ==5){LoadStage.level6go=1;} if(Level1.level ==6){LoadStage.level7go=1;} if(Level1.level ==7){LoadStage.level8go=1;} if(Level1.level ==8){LoadStage.level9go=1;}
		if(Level1.level ==9){LoadStage.level10go=1;} if(Level1.level ==10){LoadStage.level11go=1;} if(Level1.level ==11){LoadStage.level12go=1;} if(Level1.level ==12){LoadStage.level13go=1;} 
		if(Level1.level ==13){LoadStage.level14go=1;} if(Level1.level ==14){LoadStage.level15go=1;} if(Level1.level ==15){LoadStage.level16go=1;} if(Level1.level ==16){LoadStage.level17go=1;} 
		if(Level1.level ==17){LoadStage.level18go=1;} if(Level1.level ==18){LoadStage.level19go=1;} if(Level1.level ==19){LoadStage.level20go=1;} if(Level1.level ==20){LoadStage.level21go=1;} 
		if(Level1.level ==21){LoadStage.level22go=1;} if(Level1.level ==22){LoadStage.level23go=1;} if(Level1.level ==23){LoadStage.level24go=1;} if(Level1.level ==24){LoadStage.level25go=1;} 
		if(Level1.level ==25){LoadStage.level26go=1;} if(Level1.level ==26){LoadStage.level27go=1;} if(Level1.level ==27){LoadStage.level28go=1;} if(Level1.level ==28){LoadStage.level29go=1;} 
		if(Level1.level ==29){LoadStage.level30go=1;} if(Level1.level ==30){LoadStage.level31go=1;} if(Level1.level ==31){LoadStage.level32go=1;} if(Level1.level ==32){LoadStage.level33go=1;} 
		if(Level1.level ==33){LoadStage.level34go=1;} if(Level1.level ==34){LoadStage.level35go=1;} if(Level1.level ==35){LoadStage.level36go=1;} if(Level1.level ==36){LoadStage.level37go=1;} 
		if(Level1.level ==37){LoadStage.level38go=1;} if(Level1.level ==38){LoadStage.level39go=1;} if(Level1.level ==39){LoadStage.level40go=1;} 
		
		}
	
	public virtual void Main(){}
}
