/*
 * When OnFinished is invoked, asks the game's GUI frame manager to deactivate frame FrmId, passing
 * false as the second argument; the other Unity callbacks have empty bodies.
 */
using UnityEngine;
using LittleEmpire2;


public class MessageBoxCloseAnim : MonoBehaviour
{
    private float AnimationTime = 0.2f;
    private float HalfAnimationTime = 0.1f;
    public GameObject Root;
    public int FrmId;

    private float T;
    private UIPanel P;
    private Vector3 Scale = new Vector3(1f, 1f, 1f);

    void Start()
    {

    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    void OnFinished()
    {
        App.Game.GUIFrameMgr.DeActive(FrmId,false);
    }

    // Update is called once per frame
    void Update()
    {
 
    }



}
