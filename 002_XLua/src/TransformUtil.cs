/*
 * Static helpers set one part of a Transform's position, scale or rotation. Each helper first
 * checks its own static delegate field. When that field holds a delegate, the helper passes the
 * call and its arguments to it in place of the default. When the field is null, the call falls
 * through to the matching TransformExpand method. The constructor follows the same pattern and
 * passes the new instance to its delegate if one is set.
 */
using UnityEngine;

public class TransformUtil
{
   /// <summary>
   /// Each field starts null and is read on every call. A non-null value replaces the default body
   /// of the method it is named after.
   /// </summary>
   private static XLua.__XLua_Gen_Delegate2 __Hotfix0_SetX;
   private static XLua.__XLua_Gen_Delegate2 __Hotfix0_SetY;
   private static XLua.__XLua_Gen_Delegate2 __Hotfix0_SetZ;
   private static XLua.__XLua_Gen_Delegate7 __Hotfix0_SetXY;
   private static XLua.__XLua_Gen_Delegate2 __Hotfix0_SetScale;
   private static XLua.__XLua_Gen_Delegate2 __Hotfix0_SetScaleX;
   private static XLua.__XLua_Gen_Delegate2 __Hotfix0_SetEulerAnglesY;
   private static XLua.__XLua_Gen_Delegate2 __Hotfix0_SetEulerAnglesZ;
   private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

   public static void SetX(Transform transform, float x)
   {
      if(__Hotfix0_SetX != null)
      {
         __Hotfix0_SetX(transform, x);
      }
      else
      {
         TransformExpand.AFSetX(transform, x);
      }
   }
   public static void SetY(Transform transform, float y)
   {
      if(__Hotfix0_SetY != null)
      {
         __Hotfix0_SetY(transform, y);
      }
      else
      {
         TransformExpand.AFSetY(transform, y);
      }
   }
   public static void SetZ(Transform transform, float z)
   {
      if(__Hotfix0_SetZ != null)
      {
         __Hotfix0_SetZ(transform, z);
      }
      else
      {
         TransformExpand.AFSetZ(transform, z);
      }
   }
   /// <summary>
   /// The two coordinates go together, so this uses the three-argument delegate type instead of the
   /// two-argument one the single-value setters share.
   /// </summary>
   public static void SetXY(Transform transform, float x, float y)
   {
      if(__Hotfix0_SetXY != null)
      {
         __Hotfix0_SetXY(transform, x,y);
      }
      else
      {
         TransformExpand.AFSetXY(transform, x,y);
      }
   }
   /// <summary>
   /// One float covers all axes, so the fallback is AFSetScaleAll, not a per-axis setter.
   /// </summary>
   public static void SetScale(Transform transform, float scale)
   {
      if(__Hotfix0_SetScale != null)
      {
         __Hotfix0_SetScale(transform, scale);
      }
      else
      {
         TransformExpand.AFSetScaleAll(transform, scale);
      }
   }
   public static void SetScaleX(Transform transform, float x)
   {
      if(__Hotfix0_SetScaleX != null)
      {
         __Hotfix0_SetScaleX(transform, x);
      }
      else
      {
         TransformExpand.AFSetScaleX(transform, x);
      }
   }
   public static void SetEulerAnglesY(Transform transform, float y)
   {
      if(__Hotfix0_SetEulerAnglesY != null)
      {
         __Hotfix0_SetEulerAnglesY(transform, y);
      }
      else
      {
         TransformExpand.AFSetEulerAnglesY(transform, y);
      }
   }
   public static void SetEulerAnglesZ(Transform transform, float z)
   {
      if(__Hotfix0_SetEulerAnglesZ != null)
      {
         __Hotfix0_SetEulerAnglesZ(transform, z);
      }
      else
      {
         TransformExpand.AFSetEulerAnglesZ(transform, z);
      }
   }
   /// <summary>
   /// With no delegate set, the constructor does nothing, because the null check is its whole body.
   /// </summary>
   public TransformUtil()
   {
      if(_c__Hotfix0_ctor != null)
      {
         _c__Hotfix0_ctor(this);
      }
   }
}
