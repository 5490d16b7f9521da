/*
 * Holds the per-particle-system settings that ParticleEffectControl reads when rotating and
 * scaling.
 */
using UnityEngine;
using XLua;

[System.Serializable]
public class MyParticleEffectParameter
{
    public ParticleSystem _particleSystem;
    public bool _controlRotate;
    public Vector3 _startRotationAngle;
    public bool _controlScale;
}
