using System;

public class DT_Timer
{
    private DateTime timeStart;         //Timerstart
    private DateTime timeDifference;    //Differenz zum Startwert & letztem Aufruf
    private bool     isRunning;         //isRunning, damit man wirklich weiß ob nen Timer gestartet wurde


    public DT_Timer()
    {
        isRunning = false;
    }
    public void TimerStart()
    {
        isRunning = true;
        timeStart = DateTime.Now;
        timeDifference = timeStart;
    }
    //die Differenz zum aktuellen Aufruf & zum letzten Aufruf
    public long TimeGetDifference()
    {
        long ret = (long)((TimeSpan)(DateTime.Now - timeDifference)).TotalMilliseconds;
        timeDifference = DateTime.Now;
        return ret;
    }
    public long TimeGetDifferenceSinceStart()
    {
        return (long)((TimeSpan)(DateTime.Now - timeStart)).TotalMilliseconds;
    }
    public bool isActive()
    {
        return isRunning;
    }
}
