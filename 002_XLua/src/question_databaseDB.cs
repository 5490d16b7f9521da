/*
 * A serializable record of a question String, four answer Strings A to D and an Int32
 * _right_point, plus its Int32-keyed pair.
 */
using System;

[Serializable]
public class question_databaseDB
{
    public String _question_des;
    public String _result_A;
    public String _result_B;
    public String _result_C;
    public String _result_D;
    public Int32 _right_point;
}

[Serializable]
public class question_databaseDBPair
{
    public Int32 Key;
    public question_databaseDB Value;
}
