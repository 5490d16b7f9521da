/*
 * Keeps a static name-to-shader table filled from a UtilGameShader component and uses it to switch
 * character materials between a main and a non-main look. SetMainOcclusion chooses its behaviour
 * from the material's current shader name: it may toggle a pass or swap to a registered visible
 * variant, then sets the render queue through SetModelRenderQueue. Init must run on the instance
 * before GetShader or the swaps can find anything, since the table starts empty.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 类的描述：Shader管理
/// </summary>

public class UtilGameShaderManager
{
    private static UtilGameShaderManager instance = null;
    static Dictionary<string, Shader> shaderdic = new Dictionary<string, Shader>();
    public static Shader GameClothGhost;
    public static UtilGameShaderManager Instance()
    {
        if (instance == null)
        {
            instance = new UtilGameShaderManager();
        }
        return instance;
    }

    public static void SetMainGhostShader(Material material, bool ismain)
    {
        material.shader = GameClothGhost;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(UtilGameShader utilGameShader)
    {
        // Rebuilding drops the shaders from any earlier Init. A name repeated in the component
        // keeps the last shader listed.
        shaderdic = new Dictionary<string, Shader>();
        for (int i = 0; i < utilGameShader.GameShader.Length; i++)
        {
            shaderdic[utilGameShader.GameShader[i].name] = utilGameShader.GameShader[i].shader;
        }
    }
    /// <summary>
    /// 获取shader
    /// </summary>
    public static Shader GetShader(string name)
    {
        // Returns null for unknown names, so callers keep the current shader when a variant is not
        // registered.
        if (shaderdic.ContainsKey(name))
        {
            return shaderdic[name];
        }
        return null;
    }

    public static void SetMainOcclusion(Material material,bool ismain, bool referQueue = true)
    {
        // Matches the material's full shader name, while the GetShader lookups below use the names
        // registered in the component.
        switch (material.shader.name)
        {
            case "GameShaders/GameClothLineVisible":
            case "GameShaders/GameWeaponLineVisibleFluxay":
            case "GameShaders/GameWingVisibleFluxay2":
            case "GameShaders/GameWingLineVisibleFluxay2":
            case "GameShaders/GameWingLineVisibleFluxay":
                // For these shaders only the ForwardBase pass changes: it is turned on for main
                // and off otherwise.
                material.SetShaderPassEnabled("ForwardBase", ismain);
                if (referQueue)
                {//隐藏或显示角色
                    SetModelRenderQueue(material, ismain);
                }
                break;
            case "GameShaders/GameClothLine":
            case "GameShaders/GameClothLineBright":
                // Only the main case swaps the shader. With ismain false the material keeps its
                // shader and only the queue changes.
                if (ismain)
                {   //不透明
                    Shader visibleShader = GetShader("GameClothLineVisible");//获取可见的shader
                    if (visibleShader != null)
                    {//替换shader
                        material.shader = visibleShader;
                    }
                }
                if (referQueue)
                {//隐藏或显示角色
                    SetModelRenderQueue(material, ismain);
                }
                break;

            case "GameShaders/GameClothLineFluxayBright":
                if (ismain)
                {   //不透明
                    Shader visibleShader = GetShader("GameClothLineVisibleFluxayBright");//获取可见的shader
                    if (visibleShader != null)
                    {//替换shader
                        material.shader = visibleShader;
                    }
                }
                if (referQueue)
                {//隐藏或显示角色
                    SetModelRenderQueue(material, ismain);
                }
                break;

            case "GameShaders/GameClothRw":
                if (ismain)
                {   //不透明
                    Shader visibleShader = GetShader("GameClothShowVisibleRw");//获取可见的shader
                    if (visibleShader != null)
                    {//替换shader
                        material.shader = visibleShader;
                    }
                }
                if (referQueue)
                {//隐藏或显示角色
                    SetModelRenderQueue(material, ismain);
                }
                break;
            // Unlisted shaders get only the render queue change, and only when referQueue is set.
            default:
                if (referQueue)
                {//隐藏或显示角色
                    SetModelRenderQueue(material, ismain);
                }
                break;
        }
    }

    /// <summary>
    /// 设置renderQueue
    /// </summary>
    public static void SetModelRenderQueue(Material material, bool ismain)
    {
        // Non-main materials get queue 2510 and main ones 2500. Unity draws lower queues first, so
        // non-main materials render after main ones, and both stay below the Transparent queue of
        // 3000.
        if (!ismain)
        {
            material.renderQueue = 2510;
        }
        else
        {
            material.renderQueue = 2500;
        }
    }
}
