/*
 * Eases the camera's orthographic size toward a target chosen by which mode is active: the BJ
 * challenge fight, a dumbbell attempt, the speed rabbit challenge, or the normal zoom setting.
 * CameraSizeUpdate takes one step per call, scaled by Time.deltaTime, so the size only moves while
 * something calls it each frame.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
    public static CameraManager instance;
    public Camera Cam;
    private float zoomOutLimit;
    private float zoomInLimit;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
    }

    public void CameraSizeSetting()
    {
        zoomOutLimit = 4;
        zoomInLimit = 7;
    }

    public void CameraSizeUpdate()
    {
        // The checks run in priority order, so a BJ fight overrides any dumbbell or rabbit state.
        if (BjChallengeFightManager.instance.Bj.Activate)
        {
            if (LevelManager.instance.BjPhaseNum == 0)
            {
                // Each pair eases in one direction only and then clamps. Here the size grows at 5
                // units per second while at or below 3.5, but a size above 3.5 is snapped straight
                // to it. At 3.0 with deltaTime 0.02 it becomes 3.1; at 4.0 it jumps to 3.5 in one
                // call.
                if (Cam.orthographicSize <= 3.5f)
                    Cam.orthographicSize += Time.deltaTime * 5;
                if (Cam.orthographicSize > 3.5f)
                    Cam.orthographicSize = 3.5f;
            }
            else
            {
                if (Cam.orthographicSize >= 5)
                    Cam.orthographicSize -= Time.deltaTime * 5;
                if (Cam.orthographicSize < 5)
                    Cam.orthographicSize = 5;
            }
        }
        else if(DumbbellPowerManager.instance.DumbbellOnOff && DumbbellPowerManager.instance.DumbbellTry == 2)
        {
            if (LevelManager.instance.BjPhaseNum == 0)
            {
                if (Cam.orthographicSize <= 2.5f)
                    Cam.orthographicSize += Time.deltaTime * 5;
                if (Cam.orthographicSize > 2.5f)
                    Cam.orthographicSize = 2.5f;
            }
            else
            {
                if (Cam.orthographicSize >= 4.5f)
                    Cam.orthographicSize -= Time.deltaTime * 5;
                if (Cam.orthographicSize < 4.5f)
                    Cam.orthographicSize = 4.5f;
            }
        }
        else if(DumbbellPowerManager.instance.DumbbellOnOff)
        {
            if (Cam.orthographicSize >= 4.5f)
                Cam.orthographicSize -= Time.deltaTime * 5;
            if (Cam.orthographicSize < 4.5f)
                Cam.orthographicSize = 4.5f;
        }
        else if (SpeedRabbitManager.instance.ChallengeActivate)
        {
            if (Cam.orthographicSize <= 3.5f)
                Cam.orthographicSize += Time.deltaTime * 5;
            if (Cam.orthographicSize > 3.5f)
                Cam.orthographicSize = 3.5f;
        }
        else
        {
            // zoomCheck 0 targets size 4 and 1 targets 6, and any other value leaves the size
            // unchanged.
            if (LevelManager.instance.zoomCheck == 0)
            {
                if (Cam.orthographicSize >= 4)
                    Cam.orthographicSize -= Time.deltaTime * 5;
                if (Cam.orthographicSize < 4)
                    Cam.orthographicSize = 4;              
            }
            else if (LevelManager.instance.zoomCheck == 1)
            {
                if (Cam.orthographicSize <= 6)
                    Cam.orthographicSize += Time.deltaTime * 5;
                if (Cam.orthographicSize > 6)
                    Cam.orthographicSize = 6;
            }
        }
    }

    void Update()
    {
        

    }
}
