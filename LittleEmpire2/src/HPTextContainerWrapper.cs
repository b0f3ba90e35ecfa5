/*
 * Keeps a pool of 60 floating HP text items under this object. idleQueue holds unused items, and
 * activeQueue holds shown ones with the newest at the front. ShowHp takes an idle item, or
 * recycles the oldest shown one when none is idle, and starts it with the shared sprite table.
 * OneDeadItemBack returns the oldest shown item to the idle queue, so items are expected to finish
 * in the order they started.
 */
using System.Collections.Generic;
using UnityEngine;
using VALRORIO;
using LittleEmpire2.GameLogic.LogicObjs;
using System;

public class HPTextContainerWrapper : MonoBehaviour
{
    public GameObject textItem;
    public UIAtlas SlAtlas;
    LinkedList<HPTextHelper> activeQueue = new LinkedList<HPTextHelper>();
    LinkedList<HPTextHelper> idleQueue = new LinkedList<HPTextHelper>();
    /// <summary>
    /// Indexed by each atlas sprite's name parsed as an integer, so every sprite name must be a
    /// number from 0 to 29; any other name makes BuildSpriteDataInfoFromAtlas throw.
    /// </summary>
    static UISpriteData[] SlSpriteData = new UISpriteData[30];


    void Start()
    {
        activeQueue.Clear();
        for (int i = 0; i < 60; i++)
        {
            GameObject item = (GameObject)GameObject.Instantiate(textItem);
            item.transform.parent = transform;
            HPTextHelper itemField = item.GetComponent<HPTextHelper>();
            if (itemField == null)
            {
                itemField = item.AddComponent<HPTextHelper>();
            }
            idleQueue.AddLast(itemField);  
        }

        BuildSpriteDataInfoFromAtlas();
    }

    private void BuildSpriteDataInfoFromAtlas()
    {
        foreach (UISpriteData item in SlAtlas.spriteList)
        {
            int val = Int32.Parse(item.name);
            SlSpriteData[val] = item;
        }
    }

    public void ShowHp(Vector3 position, Transform camera, string text, EHPShowType showType, DamageType damageType, EHPFontType fontType, ScaleLabel sl)
    {
        HPTextHelper go;
        if (idleQueue.Count > 0)
        {
            go = idleQueue.Last.Value;
            idleQueue.RemoveLast();
        }
        else
        {
            go = activeQueue.Last.Value;
            activeQueue.RemoveLast();
        }

        if (go == null)
        {
            return;
        }
        activeQueue.AddFirst(go);
        go.gameObject.SetActive(true);
        go.SetCameraTrans(camera, SlSpriteData, sl);
		go.StartMove(position, text, showType, damageType, fontType);
        // Turns the container to face the same direction as the camera.
        transform.forward = camera.forward;
    }

    public void OneDeadItemBack()
    {
        if (activeQueue.Count > 0)
        {
            HPTextHelper go = activeQueue.Last.Value;
            go.Finish();
            activeQueue.RemoveLast();
            idleQueue.AddLast(go);
        }
    }
    private void Awake()
    {
        var hpTextWrapper = GetComponent<XDataHPTextContainerWrapper>();
        if (hpTextWrapper != null)
        {
            enabled = hpTextWrapper.enabled;
            textItem = hpTextWrapper.textItem;
            SlAtlas = hpTextWrapper.SlAtlas;
        }
    }
}
