using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu]
public class MinigameStateData : ScriptableObject
{
    private int currentStage = 0;
    private float currentMultiplier;
    private float currentProgressBarLevel;
    private MinigameSettings settings;
    private UnityEvent startedEvent = new UnityEvent();
    private UnityEvent stoppedEvent = new UnityEvent();
    private UnityEvent progressBarLevelChanged = new UnityEvent();

    public float CurrentProgressBarLevel
    {
        get => currentProgressBarLevel;
        set => currentProgressBarLevel = value;
    }

    public UnityEvent StartedEvent => startedEvent;
    public UnityEvent StoppedEvent => stoppedEvent;

    // Event of changed level = change multiplier ( vedi dipendenze )
    public UnityEvent ProgressBarLevelChanged => progressBarLevelChanged;



    /// <summary>
    /// Stores settings for later calls; increaseProgress needs them, so Reset must run first.
    /// </summary>
    public void Reset(MinigameSettings settings)
    {
        this.settings = settings;
        currentStage = 0;
        CurrentProgressBarLevel = settings.progressBarStaringPoint;
        currentMultiplier = settings.CurrentMinMultiplier;
        progressBarLevelChanged.Invoke();
    }

    // Decreases progress bar level
    public void decreaseProgress(float amount)
    {
        // Floors at 0, which ends the drain coroutine.
        currentProgressBarLevel = Mathf.Max(0, currentProgressBarLevel - amount);
        progressBarLevelChanged.Invoke();
    }

    public void increaseProgress(float amount)
    {
        // Caps at 100.
        currentProgressBarLevel = Mathf.Min(100, currentProgressBarLevel + amount);

        // Sets new stage
        while ((currentStage < 3) && (currentProgressBarLevel >= settings.progressBarStages[currentStage + 1]))
            currentStage = currentStage + 1;


        // Calculates the new multiplier
        if (currentStage < 3)
        {
            // a is progress within the current stage counted in clicks: (bar minus stage start)
            // divided by the click step.
            float a = (currentProgressBarLevel - settings.progressBarStages[currentStage]) / settings.ProgressBarIncreaseOnClick;
            // m is a over the stage's length in clicks. With stages 0 and 20, step 5, bar 10:
            // a = 2 and m = 2 / (20 / 5) = 0.5.
            float m = a / ((settings.progressBarStages[currentStage + 1] - settings.progressBarStages[currentStage]) / settings.ProgressBarIncreaseOnClick);
            // Interpolates the minimum multipliers of this stage and the next by m; in the
            // example, 1 to 2 gives 1.5.
            currentMultiplier = settings.levelSettings.minMultiplier[currentStage]
                    + m * (settings.levelSettings.minMultiplier[currentStage + 1] - settings.levelSettings.minMultiplier[currentStage]);
        }

        progressBarLevelChanged.Invoke();
    }

    /// <summary>
    /// 0 to 3; the running game ends at the last stage index.
    /// </summary>
    public int CurrentStage => currentStage;

    public float CurrentMultiplier => currentMultiplier;
}
