/*
 * Runs a prize wheel: paying kac_puan points spins Circle for four seconds onto one of twelve
 * 30-degree stops, then grants points or one medal by where it stopped. TurnWheel deducts the cost
 * in PlayerPrefs and arms the spin; Update rereads the balance and medal counts each frame, gates
 * the button, eases the rotation and, on the last frame, calls GiveAwardByAngle. RewardCoins
 * clears the award flags before the chosen one is set, and the tail of that same Update turns a
 * medal flag into a PlayerPrefs increment. The wheel's rest angle between spins is kept in
 * _startAngle.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class cark3 : MonoBehaviour {

    private bool _isStarted;
    /// <summary>
    /// _finalAngle is the negative target rotation of a spin; _startAngle is the rest angle the
    /// next spin starts from.
    /// </summary>
    private float[] _sectorsAngles;
    private float _finalAngle;
    private float _startAngle;
    /// <summary>
    /// Seconds elapsed in the current spin, clamped to 4 on the last frame.
    /// </summary>
    private float _currentLerpRotationTime;
    public Button cevir_button;
    public GameObject Circle;
    public Text kazanilan_obje;
    /// <summary>
    /// kac_puan is the spin cost; toplam_puan_in mirrors the saved "puan" balance and is
    /// overwritten from PlayerPrefs every frame.
    /// </summary>
    public int kac_puan;
    public int toplam_puan_in;
    public int PreviousCoinsAmount;
    /// <summary>
    /// ms supplies the current medal counts that each +1 award is added to.
    /// </summary>
    public market_sistemi ms;
    public int mevcut_altin1;
    public int mevcut_bronz;
    public int mevcut_gumus;
    public Text kac_puan_text;
    /// <summary>
    /// Award flags set by GiveAwardByAngle and consumed at the end of Update; the three counters
    /// gate each medal block so it runs once per award.
    /// </summary>
    bool bronz, altin, gumus,altin_madalya;
    private int sayac, bronz_sayac, gumus_sayac;
    void Start () {
        altin_madalya = false;
        altin = false; bronz = false; gumus = false;
        sayac = 0;
        gumus_sayac = 0;
        bronz_sayac = 0;
        kac_puan_text.text = "" + kac_puan;
        
    }

 
    /// <summary>
    /// Does nothing unless the balance covers the cost, so the button state in Update is not the
    /// only guard.
    /// </summary>
    public void TurnWheel()
    {
        altin = false; bronz = false; gumus = false;
        if ( toplam_puan_in >= kac_puan)
        {
            _currentLerpRotationTime = 0f;
            _sectorsAngles = new float[] { 30, 60, 90, 120, 150, 180, 210, 240, 270, 300, 330, 360};
            int fullCircles = 5;
            // Example: a pick of 90 gives _finalAngle = -(5*360+90) = -1890, five full turns plus
            // 90 degrees.
            float randomFinalAngle = _sectorsAngles[Random.Range(0, _sectorsAngles.Length)];
            _finalAngle = -(fullCircles * 360 + randomFinalAngle);
            _isStarted = true;
            PreviousCoinsAmount = toplam_puan_in;
            // The cost goes straight to PlayerPrefs; toplam_puan_in picks up the reduced balance
            // on the next Update.
            PlayerPrefs.SetInt("puan", toplam_puan_in - kac_puan);
            kazanilan_obje.text = "-"+kac_puan;
            kazanilan_obje.gameObject.SetActive(true);
            StartCoroutine(HideCoinsDelta());
            StartCoroutine(UpdateCoinsAmount());
        }
    }

    /// <summary>
    /// Each case calls RewardCoins first because it resets every flag and counter, so the flag set
    /// afterwards survives for Update's medal blocks. Medal sectors still call RewardCoins(0),
    /// which rewrites the balance unchanged and shows "+0" until a medal block replaces the text.
    /// </summary>
    void GiveAwardByAngle()
    {
        // _startAngle is a multiple of 30 in [-330, 0], so the cast is exact; a pick of 360 lands
        // on case 0.
        switch ((int)_startAngle)
        {
            case 0:
                RewardCoins(8400);
                altin = true;
                bronz = false;
                altin_madalya = false;
                gumus = false;
                break;

            case -330:
                RewardCoins(0);
                altin = false;
                bronz = false;
                altin_madalya = false;
                gumus = true;
                break;

            case -300:
                RewardCoins(7150);
                altin = true;
                bronz = false;
                altin_madalya = false;
                gumus = false;
                break;

            case -270:
                RewardCoins(0);
                altin = false;
                bronz = false;
                altin_madalya = true;
                gumus = false;
                break;

            case -240:
                RewardCoins(8300);
                altin = true;
                bronz = false;
                altin_madalya = false;
                gumus = false;
                break;

            case -210:
                RewardCoins(0);
                altin = false;
                bronz = false;
                altin_madalya = false;
                gumus = true;
                break;

            case -180:
                RewardCoins(7200);
                altin = true;
                bronz = false;
                altin_madalya = false;
                gumus = false;
                break;

            case -150:
                RewardCoins(0);
                altin = false;
                bronz = false;
                altin_madalya = true;
                gumus = false;
                break;

            case -120:
                RewardCoins(8600);
                altin = true;
                bronz = false;
                altin_madalya = false;
                gumus = false;
                break;

            case -90:
                RewardCoins(0);
                altin = false;
                bronz = true;
                altin_madalya = false;
                gumus = false;
                break;

            case -60:
                RewardCoins(7250);
                altin = true;
                bronz = false;
                altin_madalya = false;
                gumus = false;
                break;

            case -30:
                RewardCoins(0);
                altin = false;
                bronz = false;
                altin_madalya = true;
                gumus = false;
                break;

            default:
                RewardCoins(400);
                altin = true;
                bronz = false;
                altin_madalya = false;
                gumus = false;
                break;
        }
    }

    void Update ()
    {
        // Rereading the balance each frame lets the deduction written by TurnWheel show up before
        // RewardCoins adds the prize to it.
        toplam_puan_in = PlayerPrefs.GetInt("puan");
        mevcut_altin1 = ms.mevcut_altin;
		mevcut_gumus = ms.mevcut_gumus;
		mevcut_bronz = ms.mevcut_bronz;
        PreviousCoinsAmount = toplam_puan_in;
        
        // The button is disabled while spinning or when the balance is below the cost; alpha 0.5
        // dims it.
        if (_isStarted || toplam_puan_in < kac_puan )
        {
            cevir_button.interactable = false;
            cevir_button.GetComponent<Image>().color = new Color(255, 255, 255, 0.5f);
        }
        else
        {
            cevir_button.interactable = true;
            cevir_button.GetComponent<Image>().color = new Color(255, 255, 255, 1);
        }
        
            
        
        // Everything below, including the medal blocks, runs only on frames where a spin is in
        // progress.
        if (!_isStarted)
        {
            return;
        }

        float maxLerpRotationTime = 4f;

        _currentLerpRotationTime += Time.deltaTime;
        // The spin ends once more than four seconds have passed.
        if (_currentLerpRotationTime > maxLerpRotationTime || Circle.transform.eulerAngles.z == _finalAngle)
        {
            _currentLerpRotationTime = maxLerpRotationTime;
            _isStarted = false;
            // C# % keeps the dividend's sign, so -1890 % 360 = -90 and -2160 % 360 = 0. Since the
            // rest angle equals _finalAngle modulo 360, the next spin starts without a visible
            // jump.
            _startAngle = _finalAngle % 360;

            // Runs in the same frame as the medal checks below, so a medal prize is booked before
            // this Update returns.
            GiveAwardByAngle();
            StartCoroutine(HideCoinsDelta());
        }

        // Smootherstep 6t^5 - 15t^4 + 10t^3 eases the spin in and out; t = 0.5 gives 0.5, and t =
        // 1 on the last frame puts the wheel exactly on _finalAngle.
        float t = _currentLerpRotationTime / maxLerpRotationTime;
        t = t * t * t * (t * (6f * t - 15f) + 10f);

        float angle = Mathf.Lerp(_startAngle, _finalAngle, t);
        Circle.transform.eulerAngles = new Vector3(0, 0, angle);

        // Each medal block adds one to the count read from ms this frame, clears all flags and
        // sets its own counter so it cannot repeat.
        if (altin_madalya && sayac == 0)
        {
           
            sayac = 1;
            gumus_sayac = 0;
            bronz_sayac = 0;
            gumus = false;
            bronz = false;
            altin = false;
            altin_madalya = false;
            PlayerPrefs.SetInt("altin", mevcut_altin1+1);
            kazanilan_obje.text = "+1 Altın";
            kazanilan_obje.gameObject.SetActive(true);
            StartCoroutine(UpdateCoinsAmount());
        }

        if (gumus && gumus_sayac == 0)
        {
            
            gumus_sayac = 1;
            sayac = 0;
            bronz_sayac = 0;
            gumus = false;
            bronz = false;
            altin = false;
            altin_madalya = false;
            PlayerPrefs.SetInt("gumus", mevcut_gumus+1);
            kazanilan_obje.text = "+1 Gümüş";
            kazanilan_obje.gameObject.SetActive(true);
            StartCoroutine(UpdateCoinsAmount());
        }

        if (bronz && bronz_sayac == 0)
        {
            gumus_sayac = 0;
            sayac = 0;
            bronz_sayac = 1;
            bronz = false;
            gumus = false;
            altin = false;
            altin_madalya = false;
            PlayerPrefs.SetInt("bronz", mevcut_bronz+1);
            kazanilan_obje.text = "+1 Bronz";
            kazanilan_obje.gameObject.SetActive(true);
            StartCoroutine(UpdateCoinsAmount());
        }
    }

    /// <summary>
    /// Adds the prize to the balance read this frame and clears every award flag and counter, so
    /// callers must set any flag after calling it.
    /// </summary>
    void RewardCoins(int awardCoins)
    {
        sayac = 0;
        gumus_sayac = 0;
        bronz_sayac = 0;
        altin = false;
        bronz = false;
        gumus = false;
        altin_madalya = false;
        PlayerPrefs.SetInt("puan", toplam_puan_in+awardCoins);
        kazanilan_obje.text = "+" + awardCoins;
        kazanilan_obje.gameObject.SetActive(true);
        StartCoroutine(UpdateCoinsAmount());
    }

    /// <summary>
    /// Hides the delta text after one second; a medal message may replace the text before then.
    /// </summary>
    IEnumerator HideCoinsDelta()
    {
        yield return new WaitForSeconds(1);
        kazanilan_obje.gameObject.SetActive(false);
    }
      
    /// <summary>
    /// Waits about half a second of frames, then syncs PreviousCoinsAmount to the balance, which
    /// Update also does each frame.
    /// </summary>
    IEnumerator UpdateCoinsAmount()
    {
        float elapsedTime = 0;
        while (elapsedTime < 0.5f)
        {
            elapsedTime += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        PreviousCoinsAmount  = toplam_puan_in;
    }
}
