/*
 * Part of InterfaceScript: ResetarVariaveis sets each of the fifteen estrInfo fields, estrInfo1
 * through estrInfo15, back to zero, and Main has an empty body.
 */
using UnityEngine;

public partial class InterfaceScript : MonoBehaviour {
	
	public virtual void ResetarVariaveis() {
		this.estrInfo1 = 0;
		this.estrInfo2 = 0;
		this.estrInfo3 = 0;
		this.estrInfo4 = 0;
		this.estrInfo5 = 0;
		this.estrInfo6 = 0;
		this.estrInfo7 = 0;
		this.estrInfo8 = 0;
		this.estrInfo9 = 0;
		this.estrInfo10 = 0;
		this.estrInfo11 = 0;
		this.estrInfo12 = 0;
		this.estrInfo13 = 0;
		this.estrInfo14 = 0;
		this.estrInfo15 = 0;
	}
	
	public virtual void Main() {
	}
	
}
