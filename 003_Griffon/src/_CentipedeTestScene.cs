/*
 * Test scene that waits for Left Ctrl held together with a Space press, then asks CharaManager to
 * create one AI-controlled battle mob from fixed numbers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using GriffonData;



using Game.Manager;

public class _CentipedeTestScene : MonoBehaviour
{
    private GameObject centipedeBoss { get; set; }

    // Use this for initialization
    void Start()
    {
        StartCoroutine("MakeCentipede");
    }

    void Update()
    {

    }

    IEnumerator MakeCentipede()
    {
        while (true)
        {
            // GetKeyDown is true only on the frame Space goes down, so Ctrl must already be held
            // at that moment.
            if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.Space))
            {
                break;
            }

            yield return null;
        }

        CharaManager.GetInstance().CreateBattleMob(10000, 201060000, OBJECT_CONTROL_TYPE.AI);
    }

}
