/*
 * Attaches accessory models such as weapons, wings, cloaks, mounts and effects to a character rig
 * described by a Player3DAnimator. Most accessories have two overloads: the GameObject one takes
 * the animator from the cloth model and delegates, and the animator one does the placement. The
 * placement follows one pattern. A null model does nothing, and a missing animator hides the
 * model. Otherwise the model is reparented to an attachment point or to the character root,
 * AFReset is called, and AFShow comes last. For wing, hun huan, hun gu, dragon, cloak and mount,
 * the GameObject overload also hides the model when mGhostJob is 0.
 */
using UnityEngine;

public class Player3DModelUtil
{
    /// <summary>
    /// Unlike the wing, cloak and mount overloads, this one never checks mGhostJob, so a weapon is
    /// placed whenever a cloth model is present.
    /// </summary>
    public static void SetWeapon(GameObject weaponModel, GameObject clothModel, int mGhostJob)
    {
        if (weaponModel == null)
        {
            return;
        }
        if (clothModel == null)
        {
            // With no body to attach to, the weapon is hidden instead of being left visible.
            weaponModel.AFHide();
            return;
        }
        SetWeapon(weaponModel, clothModel.GetComponent<Player3DAnimator>(), mGhostJob);
    }

    public static void SetWeapon(GameObject weaponModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (weaponModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            weaponModel.AFHide();
            return;
        }
        // The weapon becomes a child of the character root; binding to the hands goes through
        // Player3DWeapon, not through parenting to a hand bone.
        weaponModel.transform.parent = playerAnimator.transform;
        Player3DWeapon component = weaponModel.GetComponent<Player3DWeapon>();
        if (component != null)
        {
            // Passes both hand points and the center point; a model without Player3DWeapon is only
            // placed under the root.
            component.SetHand(playerAnimator.weaponLPoint, playerAnimator.weaponRPoint, playerAnimator.centerPoint);
        }
        // AFReset is called only after the new parent is set, and AFShow comes last, so the model
        // becomes visible only once placed.
        weaponModel.transform.AFReset();
        weaponModel.AFShow();
    }

    /// <summary>
    /// A missing cloth model or an mGhostJob of 0 hides the wing; the animator overload itself
    /// ignores mGhostJob.
    /// </summary>
    public static void SetWing(GameObject wingModel, GameObject clothModel, int mGhostJob)
    {
        if (wingModel == null)
        {
            return;
        }
        if (clothModel == null || mGhostJob == 0)
        {
            wingModel.AFHide();
            return;
        }
        SetWing(wingModel, clothModel.GetComponent<Player3DAnimator>(), mGhostJob);
    }

    /// <summary>
    /// No cloth-model overload exists for this in the class, so callers pass the animator directly.
    /// </summary>
    public static void SetHardenSuitModel(GameObject hardenSuitModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (hardenSuitModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            hardenSuitModel.AFHide();
            return;
        }
        hardenSuitModel.transform.parent = playerAnimator.transform;
        hardenSuitModel.transform.AFReset();
        // Y and Z rotation are forced to 0 after AFReset, and X is not touched here.
        hardenSuitModel.transform.AFSetEulerAnglesY(0f);
        hardenSuitModel.transform.AFSetEulerAnglesZ(0f);
        hardenSuitModel.AFShow();
    }

    public static void SetWing(GameObject wingModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (wingModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            wingModel.AFHide();
            return;
        }
        // Wings prefer the dedicated wingPoint and fall back to the character root when the rig
        // has none.
        if (playerAnimator.wingPoint != null)
        {
            wingModel.transform.parent = playerAnimator.wingPoint;
        }
        else
        {
            wingModel.transform.parent = playerAnimator.transform;
        }
        wingModel.transform.AFReset();
        wingModel.AFShow();
    }

    public static void SetHunHuan(GameObject hunHuanModel, GameObject clothModel, int mGhostJob)
    {
        if (hunHuanModel == null)
        {
            return;
        }
        if (clothModel == null || mGhostJob == 0)
        {
            hunHuanModel.AFHide();
            return;
        }
        SetHunHuan(hunHuanModel, clothModel.GetComponent<Player3DAnimator>(), mGhostJob);
    }

    public static void SetHunHuan(GameObject hunHuanModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (hunHuanModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            hunHuanModel.AFHide();
            return;
        }
        // Same waist-or-root fallback as SetHunGu and SetHardenSuitEffect.
        if (playerAnimator.waistPoint != null)
        {
            hunHuanModel.transform.parent = playerAnimator.waistPoint;
        }
        else
        {
            hunHuanModel.transform.parent = playerAnimator.transform;
        }
        hunHuanModel.transform.AFReset();
        SetHunHuanPos(hunHuanModel);
        hunHuanModel.AFShow();
    }

    public static void SetHunHuanPos(GameObject hunHuanModel)
    {
    }

    public static void SetHunGu(GameObject hunGuModel, GameObject clothModel, int mGhostJob)
    {
        if (hunGuModel == null)
        {
            return;
        }
        if (clothModel == null || mGhostJob == 0)
        {
            hunGuModel.AFHide();
            return;
        }
        SetHunGu(hunGuModel, clothModel.GetComponent<Player3DAnimator>(), mGhostJob);
    }

    public static void SetHunGu(GameObject hunGuModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (hunGuModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            hunGuModel.AFHide();
            return;
        }
        if (playerAnimator.waistPoint != null)
        {
            hunGuModel.transform.parent = playerAnimator.waistPoint;
        }
        else
        {
            hunGuModel.transform.parent = playerAnimator.transform;
        }
        hunGuModel.transform.AFReset();
        SetHunGuPos(hunGuModel);
        hunGuModel.AFShow();
    }

    public static void SetHunGuPos(GameObject hunGuModel)
    {
    }

    public static void SetRaiseDragon(GameObject dragonModel, GameObject clothModel, int mGhostJob)
    {
        if (dragonModel == null)
        {
            return;
        }
        if (clothModel == null || mGhostJob == 0)
        {
            dragonModel.AFHide();
            return;
        }
        SetRaiseDragon(dragonModel, clothModel.GetComponent<Player3DAnimator>(), mGhostJob);
    }

    public static void SetRaiseDragon(GameObject dragonModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (dragonModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            dragonModel.AFHide();
            return;
        }
        dragonModel.transform.parent = playerAnimator.transform;
        dragonModel.transform.AFReset();
        // GetChild(0) requires the dragon model to have at least one child, or Unity throws. Only
        // that child is scaled to 0.7 and moved to Y 1; the root keeps its reset placement.
        dragonModel.transform.GetChild(0).AFSetScaleAll(0.7f);
        dragonModel.transform.GetChild(0).AFSetY(1f);
        SetRaiseDragonPos(dragonModel);
        dragonModel.AFShow();
    }

    public static void SetRaiseDragonPos(GameObject dragonModel)
    {
    }

    public static void SetCloak(GameObject cloakModel, GameObject clothModel, int mGhostJob)
    {
        if (cloakModel == null)
        {
            return;
        }
        if (clothModel == null || mGhostJob == 0)
        {
            cloakModel.AFHide();
            return;
        }
        SetCloak(cloakModel, clothModel.GetComponent<Player3DAnimator>(), mGhostJob);
    }

    public static void SetCloak(GameObject cloakModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (cloakModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            cloakModel.AFHide();
            return;
        }
        // Cloaks share the wingPoint attachment with wings and fall back to the root in the same
        // way.
        if (playerAnimator.wingPoint != null)
        {
            cloakModel.transform.parent = playerAnimator.wingPoint;
        }
        else
        {
            cloakModel.transform.parent = playerAnimator.transform;
        }
        cloakModel.transform.AFReset();
        cloakModel.AFShow();
    }

    public static void SetMount(GameObject mountModel, GameObject clothModel, int mGhostJob)
    {
        if (mountModel == null)
        {
            return;
        }
        if (clothModel == null || mGhostJob == 0)
        {
            mountModel.AFHide();
            return;
        }
        SetMount(mountModel, clothModel.GetComponent<Player3DAnimator>(), mGhostJob);
    }

    public static void SetMount(GameObject mountModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (mountModel == null)
        {
            return;
        }
        // This overload also checks mGhostJob, so a 0 hides the mount even when an animator is
        // passed in directly.
        if (playerAnimator == null || mGhostJob == 0)
        {
            mountModel.AFHide();
            return;
        }
        // The mount is parented to the character's parent, which makes it a sibling of the
        // character rather than a child. If the character has no parent, the mount ends up at
        // scene root.
        mountModel.transform.parent = playerAnimator.transform.parent;
        mountModel.transform.AFReset();
        // Because the mount and the character now share a parent, the character's local Y rotation
        // is in the same space as the mount's, so copying it makes both face the same way.
        mountModel.transform.AFSetEulerAnglesY(playerAnimator.transform.localEulerAngles.y);
        // UpMount runs on the animator once the mount is placed and before the mount is shown.
        playerAnimator.UpMount();
        mountModel.AFShow();
    }

    public static void SetMagicCircle(GameObject magicCircleModel, GameObject clothModel, int mGhostJob)
    {
        if (magicCircleModel == null)
        {
            return;
        }
        // No mGhostJob check here, matching SetWeapon.
        if (clothModel == null)
        {
            magicCircleModel.AFHide();
            return;
        }
        SetMagicCircle(magicCircleModel, clothModel.GetComponent<Player3DAnimator>(), mGhostJob);
    }

    public static void SetMagicCircle(GameObject magicCircleModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (magicCircleModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            magicCircleModel.AFHide();
            return;
        }
        magicCircleModel.transform.parent = playerAnimator.transform;
        magicCircleModel.transform.AFReset();
        magicCircleModel.AFShow();
    }

    public static void SetHardenSuitEffect(GameObject suitModel, GameObject clothModel, int mGhostJob)
    {
        if (suitModel == null)
        {
            return;
        }
        // A null clothModel yields no animator, so the suit is hidden as in the other setters.
        Player3DAnimator component = clothModel != null ? clothModel.GetComponent<Player3DAnimator>() : null;
        if (component == null)
        {
            suitModel.AFHide();
            return;
        }
        // The effect goes under the waist point when the rig has one, otherwise under the root.
        // Each branch calls AFReset after its own reparent.
        if (component.waistPoint != null)
        {
            suitModel.transform.parent = component.waistPoint;
            suitModel.transform.AFReset();
        }
        else
        {
            suitModel.transform.parent = component.transform;
            suitModel.transform.AFReset();
        }
        suitModel.AFShow();
    }

    public static void SetFootprint(GameObject footprintModel, GameObject clothModel, int mGhostJob)
    {
        if (footprintModel == null)
        {
            return;
        }
        if (clothModel == null)
        {
            footprintModel.AFHide();
            return;
        }
        // Delegates to SetMagicCircle, which places the model the same way as the SetFootprint
        // animator overload: under the character root, reset, then shown.
        SetMagicCircle(footprintModel, clothModel.GetComponent<Player3DAnimator>(), mGhostJob);
    }

    public static void SetFootprint(GameObject footprintModel, Player3DAnimator playerAnimator, int mGhostJob)
    {
        if (footprintModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            footprintModel.AFHide();
            return;
        }
        footprintModel.transform.parent = playerAnimator.transform;
        footprintModel.transform.AFReset();
        footprintModel.AFShow();
    }

    /// <summary>
    /// Unlike the attachment setters, this method neither reparents nor shows the effect. It only
    /// hands the animator's hand and center points to a Player3DHandPointBase, if the model has
    /// one, and calls AFReset. The only visibility change is the hide on a missing animator.
    /// </summary>
    public static void SetLeapTrailEffect(GameObject effectModel, Player3DAnimator playerAnimator)
    {
        if (effectModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            effectModel.AFHide();
            return;
        }
        Player3DHandPointBase component = effectModel.GetComponent<Player3DHandPointBase>();
        if (component != null)
        {
            component.SetHand(playerAnimator.weaponLPoint, playerAnimator.weaponRPoint, playerAnimator.centerPoint);
        }
        effectModel.transform.AFReset();
    }

    /// <summary>
    /// Same steps as SetLeapTrailEffect: hand points are passed on, then AFReset, with no
    /// reparenting and no AFShow.
    /// </summary>
    public static void SetSwimRunEffect(GameObject effectModel, Player3DAnimator playerAnimator)
    {
        if (effectModel == null)
        {
            return;
        }
        if (playerAnimator == null)
        {
            effectModel.AFHide();
            return;
        }
        Player3DHandPointBase component = effectModel.GetComponent<Player3DHandPointBase>();
        if (component != null)
        {
            component.SetHand(playerAnimator.weaponLPoint, playerAnimator.weaponRPoint, playerAnimator.centerPoint);
        }
        effectModel.transform.AFReset();
    }
}
