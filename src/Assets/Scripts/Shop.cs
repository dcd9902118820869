/*
 * Reloads the saved coin total and purchase flags every frame and shows either a Buy or a Use
 * button for the shield and for the jump power-up. Buying sets ShieldBuy or JumpBuy and subtracts
 * 500 coins. Using clears that flag and sets ShieldOn or JumpOn, which the player script reads
 * during a run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
    public GameObject BuyButtonShield;
    public GameObject UseButtonShield;
    public GameObject BuyButtonJump;
    public GameObject UseButtonJump;

    public int NumberBuyShield;
    public int NumberBuyJump;
    public Button InterBuyShield;
    public Button InterBuyJump;
    public Text Coins;
    private int gold;
    // Start is called before the first frame update
    void Start()
    {
        NumberBuyShield = PlayerPrefs.GetInt("ShieldBuy");
        NumberBuyJump = PlayerPrefs.GetInt("JumpBuy");
        gold = PlayerPrefs.GetInt("Coin");
    }

    // Update is called once per frame
    void Update()
    {
        NumberBuyShield = PlayerPrefs.GetInt("ShieldBuy");
        NumberBuyJump = PlayerPrefs.GetInt("JumpBuy");
        gold = PlayerPrefs.GetInt("Coin");
        Coins.text = "" + gold;
        if (NumberBuyShield == 0)
        {
            BuyButtonShield.SetActive(true);
            UseButtonShield.SetActive(false);
            
        }
        else
        {
            BuyButtonShield.SetActive(false);
            UseButtonShield.SetActive(true);
        }

        if (NumberBuyJump == 0)
        {
            BuyButtonJump.SetActive(true);
            UseButtonJump.SetActive(false);
        }
        else
        {
            BuyButtonJump.SetActive(false);
            UseButtonJump.SetActive(true);
        }

        // Both buy buttons share one threshold: at exactly 500 coins they are enabled, and a
        // purchase leaves 0.
        if (gold < 500)
        {
            InterBuyShield.interactable = false;
            InterBuyJump.interactable = false;
        }
        else
        {
            InterBuyShield.interactable = true;
            InterBuyJump.interactable = true;
        }

        // A negative balance is reset to 0 in storage only, so the label shows the negative number
        // until the next frame rereads it.
        if (gold<0)
        {
            PlayerPrefs.SetInt("Coin",0);
        }
    }

    public void BuyShield()
    {
        PlayerPrefs.SetInt("ShieldBuy",1);
        PlayerPrefs.SetInt("Coin", gold-500);
    }

    public void UseShield()
    {
        PlayerPrefs.SetInt("ShieldBuy",0);
        PlayerPrefs.SetInt("ShieldOn",1);
    }

    public void BuyJump()
    {
        PlayerPrefs.SetInt("JumpBuy",1);
        PlayerPrefs.SetInt("Coin", gold-500);
    }

    public void UseJump()
    {
        PlayerPrefs.SetInt("JumpBuy",0);
        PlayerPrefs.SetInt("JumpOn",1);
    }
}
