/*
 * Stores level progress in PlayerPrefs under the level name plus a suffix: ptTotal and ptC1 to
 * ptC3 for scores, liberada for the unlock flag. The fases table built by ini orders the 25
 * levels, so an index or a name can find the next one. Every method except faseLiberada(string)
 * builds the table lazily.
 */
using UnityEngine;

public class BDfases : MonoBehaviour {

	public static string[] fases;
	
	public static void salvarDadosFase(int id,int total,int C1,int C2, int C3){
		if (fases == null) {
			ini();
		}
		PlayerPrefs.SetInt (fases [id] + "ptTotal", total);
		PlayerPrefs.SetInt(fases [id] + "ptC1", C1);
		PlayerPrefs.SetInt(fases [id] + "ptC2", C2);
		PlayerPrefs.SetInt(fases [id] + "ptC3", C3);
		// Saving level id also unlocks entry id+1, so id must be at most 23.
		PlayerPrefs.SetInt(fases[id+1] + "liberada", 1);
	}
	public static salveFase lerDadosFase(int id){
		if (fases == null) {
			ini();
		}
		salveFase sf = new salveFase ();
		sf.id = id;
		sf.total = PlayerPrefs.GetInt (fases [id] + "ptTotal", 0);
		sf.C1 = PlayerPrefs.GetInt (fases [id] + "ptC1", 0);
		sf.C2 = PlayerPrefs.GetInt (fases [id] + "ptC2", 0);
		sf.C3 = PlayerPrefs.GetInt (fases [id] + "ptC3", 0);

		return sf;
	}
	public static salveFase lerDadosFase(string id){
		if (fases == null) {
			ini();
		}
		salveFase sf = new salveFase ();
		// This overload leaves sf.id at 0.
		sf.total = PlayerPrefs.GetInt (id + "ptTotal", 0);
		sf.C1 = PlayerPrefs.GetInt (id + "ptC1", 0);
		sf.C2 = PlayerPrefs.GetInt (id + "ptC2", 0);
		sf.C3 = PlayerPrefs.GetInt (id + "ptC3", 0);
		
		return sf;
	}

	public static void LiberarFase (int f) {
		if (fases == null) {
			ini();
		}
		PlayerPrefs.SetInt (fases [f] + "liberada", 1);	
	}	
	public static void LiberarFase (string f) {
		if (fases == null) {
			ini();
		}
		for (int i=0; i < fases.Length; i++ ) {
			// Unlocks the entry after f; an unknown name or the last entry changes nothing. For
			// example, E1G1F10_R at index 9 unlocks E1G2F1_R.
			if (fases[i] == f && i+1 < fases.Length) {
				PlayerPrefs.SetInt (fases[i+1] + "liberada", 1);
				print(fases [i+1]);	
			}
		}
	}	
	private static bool faseLiberada(int f) {
		if (fases == null) {
			ini();
		}
		print ("Fase " + fases[f]);
		return (PlayerPrefs.GetInt (fases[f] + "liberada", 0) == 1);
	}
	public static bool faseLiberada(string f) {
		return (PlayerPrefs.GetInt (f + "liberada", 0) == 1);
	}

	public static bool PrxfaseLiberada(string f) {
		if (fases == null) {
			ini();
		}
		// An unknown name and faseFim, the last entry, both give false.
		for (int i=0; i < fases.Length; i++ ) {
			if (fases[i] == f) {
				if (i+1<fases.Length){
					return (PlayerPrefs.GetInt (fases[i+1] + "liberada", 0) == 1);
				} else {
					return false;
				}
			}
		}
		return false;
	}

	public static void ini(){
		fases = new string[25];
		//Missão 1
		fases [0]="E1G1F1_R";
		fases [1]="E1G1F2_R";
		fases [2]="E1G1F3_R";
		fases [3]="E1G1F4_R";
		fases [4]="E1G1F5_R";
		fases [5]="E1G1F6_R";
		fases [6]="E1G1F7_R";
		fases [7]="E1G1F8_R";
		fases [8]="E1G1F9_R";
		fases [9]="E1G1F10_R";
		//Missão 2
		fases [10]="E1G2F1_R";
		fases [11]="E1G2F2_R";
		fases [12]="E1G2F3_R";
		fases [13]="E1G2F4_R";
		fases [14]="E1G2F5_R";
		fases [15]="E1G2F6_R";
		fases [16]="E1G2F7_R";
		fases [17]="E1G2F8_R";
		fases [18]="E1G2F9_R";
		fases [19]="E1G2F10_R";
		//Missão 3
		fases [20]="E1G3F1_R";
		fases [21]="E1G3F2_R";
		fases [22]="E1G3F3_R";
		fases [23]="E1G3F4_R";
		//Fase Final
		fases [24]="faseFim";
		// Every call re-marks the first level unlocked, so it is open even on a fresh install.
		PlayerPrefs.SetInt (fases [0] + "liberada", 1);
	
	}

}

public class salveFase{
	public int id;
	public int total;
	public int C1;
	public int C2;
	public int C3;
}
