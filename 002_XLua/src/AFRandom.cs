/*
 * Picks one stored item at random with chance proportional to its integer weight; items and
 * weights sit in two parallel lists filled together by Add.
 */
using System;
using System.Collections.Generic;


public class AFRandom
{
    /// <summary>
    /// Created on first use and shared by every instance.
    /// </summary>
    private static System.Random random;
    private List<int> probabilityList = new List<int>();
    private List<object> itemList = new List<object>();

    public void Add(int probability, object item)
    {
        probabilityList.Add(probability);
        itemList.Add(item);
    }

    public void Clear()
    {
        probabilityList.Clear();
        itemList.Clear();
    }

    public object MakeResult()
    {
        if (itemList.Count == 0)
        {
            return null;
        }

        return GetResult();
    }

    private object GetResult()
    {
        int sum = SumProbability();

        if (random == null)
        {
            random = new System.Random();
        }

        // Subtracts weights from rand until one exceeds it: with weights 10, 30, 60 and rand 35,
        // 10 fails and rand becomes 25, then 30 exceeds it and the second item wins. Zero weights
        // are never picked unless all are zero, when the first item is returned.
        int rand = random.Next(0, sum);

        object result = itemList[0];
        for (int i = 0; i < probabilityList.Count; ++i)
        {
            int probability = probabilityList[i];
            if (probability > rand)
            {
                result = itemList[i];
                break;
            }

            rand -= probability;
        }

        return result;
    }

    private int SumProbability()
    {
        int sum = 0;
        foreach (int probability in probabilityList)
        {
            sum += probability;
        }

        return sum;
    }
}
