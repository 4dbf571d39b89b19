using UnityEngine;

/// <summary>
/// Homing missile: waits on the launcher until Dispara, then flies on its own, turning toward the
/// nearest enemy tagged "Explodir".
/// </summary>
public class MisselPerseguidor : DestroyInimigos {
	public float velocidade=23, velocidadeGirar=10;
	public ParticleSystem fumaca;
	public TrailRenderer rastro;
	public AudioSource som;
	bool disparado;

	public void Dispara(){
		disparado = true;
		transform.parent = null;
	}

	void Update(){
		if (!disparado)
			return;
		GameObject alvo = null;
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("Explodir")) {
			if (Inimigo(g) && (!alvo || Vector3.Distance(transform.position, g.transform.position) < Vector3.Distance(transform.position, alvo.transform.position))) {
				alvo = g;
			}
		}
		if (alvo) {
			// Only the z rotation is kept, so the missile turns in the 2D plane; it flies along its y axis.
			Quaternion q = Quaternion.LookRotation(transform.position - alvo.transform.position, Vector3.forward);
			q.x = 0;
			q.y = 0;
			transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * velocidadeGirar);
		}
		transform.Translate(0, velocidade * Time.deltaTime, 0);
	}

	/// <summary>
	/// Smoke and trail are detached so they fade out after the missile is destroyed.
	/// </summary>
	public void PararEfeitos(){
		if (fumaca) {
			fumaca.enableEmission = false;
			fumaca.transform.parent = null;
			fumaca.gameObject.AddComponent<SystemDestroy>();
		}
		if (rastro) {
			rastro.transform.parent = null;
			rastro.gameObject.AddComponent<SystemDestroy>();
		}
		if (som) {
			som.Stop();
		}
	}
}
