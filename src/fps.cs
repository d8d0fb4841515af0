/*
 * Measures the frame rate over half-second windows by counting frames and summing deltaTime. When
 * a window fills, it stores frames divided by elapsed time and resets both counters. The Text
 * field shows the last stored value every frame.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class fps : MonoBehaviour
{
    public int m_frameCounter;

    public float m_timeCounter;

    public float m_lastFramerate;

    public float m_refreshTime;

    public string apiv;

    public Text gj;

    public virtual void Start()
    {
        m_frameCounter = 0;
        m_timeCounter = 0;
        m_lastFramerate = 0;
        m_refreshTime = 0.5f;
    }

    public virtual void Update()
    {
        // The frame that closes a window adds neither time nor a count, so each window starts
        // fresh.
        if (m_timeCounter >= m_refreshTime)
        {
            // An int divided by a float gives float division; for example, 30 frames in 0.5 s
            // gives 60.
            m_lastFramerate = UnityBuiltins.parseFloat(m_frameCounter / m_timeCounter);
            m_frameCounter = 0;
            m_timeCounter = 0;
        }
        else
        {
            m_timeCounter += Time.deltaTime;
            m_frameCounter++;
        }
        // Joining with an empty string turns the float into text; it reads 0 until the first
        // window completes.
        gj.text = RuntimeServices.op_Addition(string.Empty, m_lastFramerate);
    }

    public virtual void Main()
    {
    }
}
