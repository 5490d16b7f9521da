using System;

/// <summary>
/// Optional (secret) skill: job, unlock level and ids; job 0 is for every job.
/// </summary>
[Serializable]
public class optional_skillDB
{
    public int _skill_id;
    public int _miji_id;
    public int _job_type;
    public int _role_level_min;
}
