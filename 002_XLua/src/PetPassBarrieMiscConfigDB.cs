using System;

/// <summary>
/// Shared companion arena settings (row 1).
/// </summary>
[Serializable]
public class PetPassBarrieMiscConfigDB
{
    public float _slaveArenaFightCameraRot; // camera yaw in the companion arena
}
