/*
 * Runs a looping state machine on estado each LateUpdate. After a 3 second wait it alternates head
 * animations, started by Play at the given speeds, with moves of pai to alvos[0] and then
 * alvos[1]; state 14 restarts at state 0 and target 0. States 1, 5, 7, 11 and 13 do nothing, so
 * the machine waits there until Stop or avanca raises estado.
 */
using UnityEngine;

public class monstroPretoControler : MonoBehaviour {
    int alvo = 0;
    float time = 0;
    public Transform[] alvos;
    public int estado=-1;
    public Transform pai;
    public Animator cabeca;
    float timeParado = 0;    
    int ultAlvo = -1;
    float velocidade = 20;
	void Start () {
        // The head animator stays frozen until the first Play.
        cabeca.speed = 0;
	}
    void LateUpdate()
    {
        switch (estado)
        {
            case -1:
                contador();
                break;
            case 0:
                Play(1.5f);
                break;
            case 1:
                break;
            case 2:
                Desloca();
                break;
            case 3:
                // State 3 moves to the same target reached in state 2, so it normally finishes on
                // its first frame.
                Desloca();
                break;
            case 4:
                Play(2.5f);
                break;
            case 5:
                break;
            case 6:
                Play(0.25f);
                break;
            case 7:
                break;
            case 8:
                Play(2.5f);
                // alvo advances while leaving state 8, so the move in state 9 goes to alvos[1];
                // alvos therefore needs at least two entries.
                alvo++;
                break;
            case 9:
                Desloca();
                break;
            case 10:
                Play(2.5f);
                break;
            case 11:
                break;
            case 12:
                Play(0.25f);
                break;
            case 13:
                break;
             case 14:
                estado = 0;
                alvo = 0;
                break;

        }
    }
    void Stop()
    {        
        cabeca.speed = 0;
        estado++;
    }
    void StopAnimacao()
    {        
        cabeca.speed = 0;
    }
    void Play(float vel)
    {
        estado++;
        cabeca.enabled = true;
        cabeca.speed = vel;        
    }
    void avanca()
    {
        estado++;
    }
    void Desloca()
    {
        if (alvo>=0)
        {
            pai.transform.position  = Vector3.MoveTowards(pai.transform.position, alvos[alvo].position, velocidade * Time.deltaTime);
            if (velocidade>25)
            {
                velocidade -= Time.deltaTime*60;
            }
            if (Vector3.Distance(pai.transform.position, alvos[alvo].position ) <= 0.05f)
            {
                ultAlvo = alvo;
                time = 0;
                estado++;
            }
        }
    }
    void contador()
    {
        time += Time.deltaTime;
        if (time>3)
        {
            estado++;
            time = 0;
        }
    }
}
