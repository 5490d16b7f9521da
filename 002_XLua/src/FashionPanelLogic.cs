/*
 * Unity component for the fashion panel; its Start and Update hooks have empty bodies.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using ProtoTable;

/// <summary>
/// 时装界面
/// </summary>
public class FashionPanelLogic : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
