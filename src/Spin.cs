/*
 * Fills a wheel layout with ten rewards from a supplied generator, then animates the wheel
 * downward and reports the reward at a fixed index. GenerateReward also resets the wheel to its
 * start height, which StartSpin does not do. StartSpin resets the timer and enables the component
 * so Update runs the ease; when t reaches 1, Update disables itself, stores SpinnedReward and
 * raises SpinningDoneEvent.
 */
using UnityEngine;

public class Spin : MonoBehaviour
{
    private int rewards = 10;
    public float spinSpeed = 1;

    public CenterHorizontalLayout spinWheel;
    private Transform spinWheelTr;

    private bool coinFlip;
    private float t;

    public AbstractSpinReward SpinnedReward
    {
        get;
        private set;
    }

    public event System.Action SpinningDoneEvent;

    public void GenerateReward(CasinoScreen.GetSpinRewardDelegate GenerateSpin)
    {
        ResetSpinWheel();

        for (int i = 0; i < rewards; i++)
        {
            //Create a random Spin Reward
            AbstractSpinReward reward = Instantiate<AbstractSpinReward>(GenerateSpin());

            //Add to object holder CenterHorizontalLayout
            spinWheel.AddTargetObject(reward.transform);

        }

        spinWheel.UpdateLayout();
    }

    private void ResetSpinWheel()
    {
        foreach (Transform tr in spinWheel.targetObjects)
        {
            Destroy(tr.gameObject);
        }

        spinWheel.ClearTargets();
        // Puts the wheel back at y 450, the start point both ease paths use.
        spinWheel.transform.localPosition = new Vector3(spinWheel.transform.localPosition.x, 450, spinWheel.transform.localPosition.z);
    }

    //Method is called from GUI spin button
    public void StartSpin()
    {
        spinWheelTr = spinWheel.transform;
        
        coinFlip = Random.value < 0.5f;

        t = 0;
        this.enabled = true;
    }

    void Update()
    {
        // spinSpeed scales progress: at 1 the spin lasts one second, at 2 half a second.
        t += Time.deltaTime*spinSpeed;

        if (coinFlip)
        {
            spinWheelTr.localPosition = Easer.EaseVector3(EaserEase.OutBack , new Vector3(spinWheelTr.localPosition.x, 450, spinWheelTr.localPosition.z), new Vector3(spinWheelTr.localPosition.x, -350, spinWheelTr.localPosition.z), t);
        }
        else
        {
            spinWheelTr.localPosition = Easer.EaseVector3(EaserEase.Casino, new Vector3(spinWheelTr.localPosition.x, 450, spinWheelTr.localPosition.z), new Vector3(spinWheelTr.localPosition.x, -450, spinWheelTr.localPosition.z), t);
        }

        if (t >= 1)
        {
            this.enabled = false;

            //Extract reward
            int pickUpElement = coinFlip ? 1 : 0;
            // The picked index depends only on the path: 1 for the OutBack ease ending at y -350,
            // 0 for the Casino ease ending at -450.
            SpinnedReward = spinWheel.targetObjects[pickUpElement].GetComponent<AbstractSpinReward>();

            if (SpinningDoneEvent != null)
            {
                SpinningDoneEvent();
            }
        }
    }
}
