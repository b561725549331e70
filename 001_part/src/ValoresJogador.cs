/*
 * Each frame copies the saved "Tripu" PlayerPrefs integer into pontosTripulacao, creating the key
 * as zero when it is absent.
 */
using UnityEngine;

public class ValoresJogador : MonoBehaviour
{
	public int pontosTripulacao;

	public virtual void   Start (){
	}
	public virtual void   Update (){
		if(PlayerPrefs.HasKey("Tripu"))							
			pontosTripulacao = PlayerPrefs.GetInt("Tripu");
		else
			PlayerPrefs.SetInt("Tripu", 0);
	}
	public virtual void   Main (){
	}
}
