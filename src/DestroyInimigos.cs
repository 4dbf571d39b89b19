/*
 * Recognises enemies by the components on a GameObject and either kills them or only reports
 * whether they count as enemies. DestroyObjetoColisor calls the death method of the first matching
 * component in a fixed order. Inimigo and ApenasInimigo only test for components, after first
 * swapping a ParteInimigo piece for its pai. For objects named "InimigoTiro", DestroyObjetoColisor
 * and Inimigo look only for bolaFogo.
 */
using UnityEngine;

public class DestroyInimigos : ControlTiro {

	/// <summary>
	/// Returns true once one handler has run. The if-chain stops at the first match, so an object
	/// with two listed components only gets the first one's method; for example, materialQuebrar
	/// wins over passarosZumbis. Returns false when nothing matches, including an "InimigoTiro"
	/// without bolaFogo. Unlike the two test methods, this one does not redirect through
	/// ParteInimigo.
	/// </summary>
	public bool DestroyObjetoColisor(GameObject col){

		if(col.gameObject.name == "InimigoTiro"){
			if(col.gameObject.GetComponent<bolaFogo>()){
		   col.gameObject.GetComponent<bolaFogo>().Explosao();
			return true;}
		}else{

			if(col.gameObject.GetComponent<materialQuebrar>()){
				col.gameObject.GetComponent<materialQuebrar>().destruir();
				return true;
			}
			if(col.gameObject.GetComponent<passarosZumbis>()){
				col.gameObject.GetComponent<passarosZumbis>().mortePassaro();
				return true;
			}
		if(col.gameObject.GetComponent<Gomos>()){
				col.gameObject.GetComponent<Gomos>().Explode();
			return true;
		}
		if(col.gameObject.GetComponent<monstroSerpente>()){
			col.gameObject.GetComponent<monstroSerpente>().DestroyCabeca();
			return true;
		}
		if(col.gameObject.GetComponent<MonstroDengueGomo>()){
			col.gameObject.GetComponent<MonstroDengueGomo>().Destruir();
			return true;
		}
		if(col.gameObject.GetComponent<monstroAzulPernas>()){
			col.gameObject.GetComponent<monstroAzulPernas>().DestroyPernas();
			return true;
		}
		if(col.gameObject.GetComponent<MonstroAmareloGrande>()){
			col.gameObject.GetComponent<MonstroAmareloGrande>().Morrer();
			return true;
		}
		if(col.gameObject.GetComponent<MonstroMarronEstiloMosca>()){
			col.gameObject.GetComponent<MonstroMarronEstiloMosca>().Morrer();
			return true;
		}
		if(col.gameObject.GetComponent<MonstroOcoVoador>()){
			col.gameObject.GetComponent<MonstroOcoVoador>().Morrer();
			return true;
		}
		if(col.gameObject.GetComponent<SensorSustentaçãoPlataformasSimples>()){
			col.gameObject.GetComponent<SensorSustentaçãoPlataformasSimples>().DestroiSustentacao();
			return true;
		}
		if(col.gameObject.GetComponent<GotaSemGravidade>()){
			col.gameObject.GetComponent<GotaSemGravidade>().Destruir();
			return true;
		}
		}

		return false;

	}


	/// <summary>
	/// Uses the same list as DestroyObjetoColisor minus materialQuebrar. The parent swap on
	/// ParteInimigo makes a hit on any body part count as a hit on the whole enemy.
	/// </summary>
	public bool Inimigo(GameObject col){
		if(col.GetComponent<ParteInimigo>()){
			col = col.GetComponent<ParteInimigo>().pai;
		}

		if(col.gameObject.name == "InimigoTiro"){
			if(col.gameObject.GetComponent<bolaFogo>()){
				return true;}
		}else{
			
	if(col.gameObject.GetComponent<passarosZumbis>()){
			return true;
		}
	if(col.gameObject.GetComponent<Gomos>()){
		return true;
	}
	if(col.gameObject.GetComponent<monstroSerpente>()){
		return true;
	}
	if(col.gameObject.GetComponent<MonstroDengueGomo>()){
		return true;
	}
	if(col.gameObject.GetComponent<monstroAzulPernas>()){
		return true;
	}
	if(col.gameObject.GetComponent<MonstroAmareloGrande>()){
		return true;
	}
	if(col.gameObject.GetComponent<MonstroMarronEstiloMosca>()){
		return true;
	}
	if(col.gameObject.GetComponent<MonstroOcoVoador>()){
		return true;
	}
	if(col.gameObject.GetComponent<SensorSustentaçãoPlataformasSimples>()){
		return true;
	}
	if(col.gameObject.GetComponent<GotaSemGravidade>()){
		return true;
	}

	}
	return false;
	}

	/// <summary>
	/// Returns true only for passarosZumbis, IndicadorFalha, MonstroAmareloGrande,
	/// MonstroMarronEstiloMosca and MonstroOcoVoador. There is no "InimigoTiro" name check here.
	/// </summary>
	public bool ApenasInimigo(GameObject col){
		if(col.GetComponent<ParteInimigo>()){
			col = col.GetComponent<ParteInimigo>().pai;
		}

		if(col.gameObject.GetComponent<passarosZumbis>()){
			return true;
		}
		if(col.gameObject.GetComponent<Gomos>()){

		}
		if(col.gameObject.GetComponent<IndicadorFalha>()){
			return true;
		}

		
		if(col.gameObject.GetComponent<MonstroAmareloGrande>()){
			return true;
		}
		if(col.gameObject.GetComponent<MonstroMarronEstiloMosca>()){
			return true;
		}
		if(col.gameObject.GetComponent<MonstroOcoVoador>()){
			return true;
		}

		if(col.gameObject.GetComponent<SensorSustentaçãoPlataformasSimples>()){
		}
			return false;
}
}
