/*
 * Models one repeating countdown whose span, next due time and running flag persist through the
 * saver, so it survives restarts and catches up on periods missed while away. Timer calls
 * CheckReadiness periodically; once the due time has passed it raises ActionReady with the number
 * of elapsed periods and moves the due time forward by whole periods until it lies after now.
 * Fields are saved under "Timer.TimerAction.<name>." keys, and Load reads the same keys, falling
 * back to zero, empty or false for missing ones.
 */
using UnityEngine;
using System;

namespace BrivaVia
{
public class TimerAction
{
    private static AbstractSaver Saver { get { return Lantelin.Saver.Lantelin; } }
    public event Action<int> ActionReady;
    

    public string Name { get; private set; }
    
    private TimerSpan span;
    private TimeSpan actionTimeSpan;
    /// <summary>
    /// The setter keeps actionTimeSpan in step with the parts; TimeSpan accepts out-of-range parts,
    /// so 0 minutes and 90 seconds becomes 1:30.
    /// </summary>
    private TimerSpan Span {
        get { return span; }
        set {
            span = value;
            actionTimeSpan = new TimeSpan(span.days, span.hours, span.minutes, span.seconds);
        }
    }
    private DateTime nextActionDateTime;
    
    private bool isRunning;
	public bool IsRunning {
		get {
            return isRunning;
        }
        // Saves only on an actual change, so setting the same value twice writes nothing.
        private set {
            if (isRunning != value) {
                isRunning = value;
                Save();
            }
        }
    }


    // private constructor
    private TimerAction() {}
    
    
    /// <summary>
    /// Uses the Span property rather than the field so actionTimeSpan is computed at creation.
    /// </summary>
    private static TimerAction Create(string name, TimerSpan span) {
        return new TimerAction {
            Name = name,
            Span = span
        };
    }
    
    public static TimerAction CreateAndSave(string name, TimerSpan span) {
        TimerAction action = Create(name, span);
        action.Save();
        return action;
    }
    
    
    /// <summary>
    /// Example: span 10 s, due at 12:00:00, checked at 12:00:25. timePassed is 25 s, ratio 2.5,
    /// whole 2, so listeners get 3 (periods due at :00, :10 and :20) and the due time advances
    /// three spans to 12:00:30, the first one still ahead.
    /// </summary>
    public void CheckReadiness() {
        if (isRunning && IsActionReady()) {
            TimeSpan timePassed = DateTime.Now.Subtract(nextActionDateTime);


            float ratio = (float)(timePassed.TotalSeconds / actionTimeSpan.TotalSeconds);
            int whole = Mathf.FloorToInt(ratio);
            
            
            if (ActionReady != null) {
                ActionReady(whole + 1);
            }
            
            
            for (int i = 0; i < (whole + 1); i++) {
                nextActionDateTime = nextActionDateTime.Add(actionTimeSpan);
            }
            Save();
        }
    }


    /// <summary>
    /// Equal times count as ready, so a check landing exactly on the due time fires.
    /// </summary>
    private bool IsActionReady() {
        return (DateTime.Compare(DateTime.Now, nextActionDateTime) >= 0) ? true : false;
    }

    /// <summary>
    /// The cast truncates, so 4.7 seconds left reports 4.
    /// </summary>
    public int GetRemainingSecondsToAction() {
        if (IsActionReady()) return 0;
        else return (int)nextActionDateTime.Subtract(DateTime.Now).TotalSeconds;
    }
    
    
    /// <summary>
    /// Always restarts from now plus one full span, even when already running. The flag is set on
    /// the field and Save is called explicitly so the new due time is written as well.
    /// </summary>
    public void StartCountDown() {
        nextActionDateTime = DateTime.Now.Add(actionTimeSpan);
        isRunning = true;
        Save();
    }

    /// <summary>
    /// Goes through the property, so a save happens only if it was running; the old due time is
    /// left as is.
    /// </summary>
    public void StopCountDown() {
        IsRunning = false;
    }
    

    private void Save() {
        Saver.Save(Name, "Timer.TimerAction." + Name + ".name");
        Saver.Save(Span.days, "Timer.TimerAction." + Name + ".span.days");
        Saver.Save(Span.hours, "Timer.TimerAction." + Name + ".span.hours");
        Saver.Save(Span.minutes, "Timer.TimerAction." + Name + ".span.minutes");
        Saver.Save(Span.seconds, "Timer.TimerAction." + Name + ".span.seconds");
        // ToBinary keeps the DateTime's Kind along with its ticks, which FromBinary restores in
        // Load.
        Saver.Save(nextActionDateTime.ToBinary(), "Timer.TimerAction." + Name + ".nextActionDateTime");
        Saver.Save(IsRunning, "Timer.TimerAction." + Name + ".isRunning");
    }
    
    public static TimerAction Load(string timerTag) {
        string nameTag = timerTag + ".name";
        string name = string.Empty;
        if (Saver.Exists(nameTag)) {
            name = Saver.Load<string>(nameTag);
        }
        
        string daysTag = timerTag + ".span.days";
        int days = 0;
        if (Saver.Exists(daysTag)) {
            days = Saver.Load<int>(daysTag);
        }

        string hoursTag = timerTag + ".span.hours";
        int hours = 0;
        if (Saver.Exists(hoursTag)) {
            hours = Saver.Load<int>(hoursTag);
        }

        string minutesTag = timerTag + ".span.minutes";
        int minutes = 0;
        if (Saver.Exists(minutesTag)) {
            minutes = Saver.Load<int>(minutesTag);
        }

        string secondsTag = timerTag + ".span.seconds";
        int seconds = 0;
        if (Saver.Exists(secondsTag)) {
            seconds = Saver.Load<int>(secondsTag);
        }
        
        TimerSpan span = new TimerSpan();
        span.days = days;
        span.hours = hours;
        span.minutes = minutes;
        span.seconds = seconds;
        

        // Created before the remaining fields are set; those are assigned straight to their
        // fields, so loading writes nothing back to the saver.
        TimerAction action = Create(name, span);
        
        string dateTag = timerTag + ".nextActionDateTime";
        if (Saver.Exists(dateTag)) {
            action.nextActionDateTime = DateTime.FromBinary(Saver.Load<long>(dateTag));
        }
        
        string isRunningTag = timerTag + ".isRunning";
        if (Saver.Exists(isRunningTag)) {
            action.isRunning = Saver.Load<bool>(isRunningTag);
        }
        
        return action;
    }
}
}
