/*
 * Buys ammo for the selected cannon type with coins, after a click on a button whose name gives
 * the pack size. GameManager keeps the coin balance and each cannon's ammo count as two stored
 * parts that are read back as a sum. A purchase takes the price off the coin sum and adds 20 or
 * 200 to that cannon's ammo sum, then splits both sums again at random between their two parts. A
 * "+N" label then pops up at that cannon's spawn point. When coins fall short,
 * utilJiangShi.instance.jinBiGouMaiPaoPage is opened instead, and the shown ammo count is
 * refreshed after the switch.
 */
using UnityEngine;

public class addPaoShuLiang : MonoBehaviour {
    /// <summary>
    /// Cannon type is read from GameManager on each click. Only types 2 to 6 have a case, so any
    /// other value buys nothing but still reaches the refresh at the end.
    /// </summary>
    private int paoType;

    /// <summary>
    /// Label template for the "+N" popup. Its text is written on the template itself just before
    /// each clone, so the clone starts with that text.
    /// </summary>
    public UILabel shuliangLablePrefab;
    /// <summary>
    /// Popup spawn points, one per cannon type 2 to 6. Each popup is parented under the point that
    /// matches the type bought.
    /// </summary>
    public Transform paoChuSheng2;
    public Transform paoChuSheng3;
    public Transform paoChuSheng4;
    public Transform paoChuSheng5;
    public Transform paoChuSheng6;
    private GameObject tempObj;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// In each case the branch depends on the part of the object name after the first dash. A part
    /// containing "20ge" buys 20 and one containing "200ge" buys 200; "200ge" does not contain
    /// "20ge", so the two never overlap. A name with neither matches no branch. A name with no dash
    /// makes Split(...)[1] throw, which also skips the refresh.
    /// </summary>
    void OnClick() {
        paoType = GameManager.Instance.getPaoLeiXing();

        switch (paoType) { 
        
            // Cannon type 2 prices: 100 coins for 20, 10000 coins for 200.
            case 2:



                // The check subtracts the price from the summed parts and accepts a result of zero
                // or more, so a balance exactly equal to the price still buys.
                if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 100) >= 0)
                {
                    // Example: stored parts 400 and 600 give 1000; less 100 leaves 900 to split
                    // again.
                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 100;
                    // Random.Range with int arguments excludes its upper bound, so the first part
                    // lands in 0..899 and never takes the whole remainder. With a remainder of 0,
                    // both parts become 0.
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    // Must run after setJinBi1, because it reads the new first part back. If the
                    // first part is 337, this part gets 563, so the two still sum to 900.
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());
                    // Same split for this cannon's ammo: stored parts 30 and 40, plus 20, give 90
                    // to divide.
                    int tempShuliang = GameManager.Instance.getPao2ShulLiang1() + GameManager.Instance.getPao2ShulLiang2() + 20;
                    GameManager.Instance.setPao2ShulLiang1(Random.Range(0, tempShuliang));
                    // Also reads back the first part written just before it, which keeps the ammo
                    // sum exact.
                    GameManager.Instance.setPao2ShulLiang2(tempShuliang - GameManager.Instance.getPao2ShulLiang1());

                    // Written on the template before Instantiate so the clone shows "+20".
                    shuliangLablePrefab.text = "+" + 20;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                 paoChuSheng2.position, Quaternion.identity);
                    // Setting parent keeps the clone's world position at the spawn point while
                    // moving it into that point's hierarchy.
                    tempObj.transform.parent = paoChuSheng2.transform;
                    // Sets a fixed x and y scale after parenting, replacing whatever scale the
                    // reparenting produced, and keeps the current z.
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 10000) >= 0)
                {
                    // Same steps for the 200 pack. For example, a 25000 balance less 10000 leaves
                    // 15000 to split, and the ammo sum rises by 200.
                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 10000;
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());
                    int tempShuliang = GameManager.Instance.getPao2ShulLiang1() + GameManager.Instance.getPao2ShulLiang2() + 200;
                    GameManager.Instance.setPao2ShulLiang1(Random.Range(0, tempShuliang));
                    GameManager.Instance.setPao2ShulLiang2(tempShuliang - GameManager.Instance.getPao2ShulLiang1());
                  
                    shuliangLablePrefab.text = "+" + 200;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                   paoChuSheng2.position, Quaternion.identity);
                    tempObj.transform.parent = paoChuSheng2.transform;
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 100) < 0
                    || this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 10000) < 0) {
                    // Reached only when the requested pack costs more than the balance. Coins and
                    // ammo are left unchanged here.
                    utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
                }

                break;
            // Cannon type 3 prices: 200 coins for 20, 20000 for 200.
            case 3:
                if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 200) >= 0)
                {


                    // Example: 250 coins less 200 leaves 50 to split across the two parts.
                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 200;
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());

                    int tempShuliang = GameManager.Instance.getPao3ShulLiang1() + GameManager.Instance.getPao3ShulLiang2() + 20;
                    GameManager.Instance.setPao3ShulLiang1(Random.Range(0, tempShuliang));
                    GameManager.Instance.setPao3ShulLiang2(tempShuliang - GameManager.Instance.getPao3ShulLiang1());

                    shuliangLablePrefab.text = "+" + 20;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                   paoChuSheng3.position, Quaternion.identity);
                    tempObj.transform.parent = paoChuSheng3.transform;
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 20000) >= 0)
                {

                    // Example: exactly 20000 coins covers the 200 pack and leaves 0, so both coin
                    // parts become 0.
                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 20000;
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());


                    int tempShuliang = GameManager.Instance.getPao3ShulLiang1() + GameManager.Instance.getPao3ShulLiang2() + 200;
                    GameManager.Instance.setPao3ShulLiang1(Random.Range(0, tempShuliang));
                    GameManager.Instance.setPao3ShulLiang2(tempShuliang - GameManager.Instance.getPao3ShulLiang1());


                    shuliangLablePrefab.text = "+" + 200;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                   paoChuSheng3.position, Quaternion.identity);
                    tempObj.transform.parent = paoChuSheng3.transform;
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 200) < 0
                    || this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 20000) < 0)
                {
                    // Opens the same page as in cannon type 2 when either pack is unaffordable.
                    utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
                }
                break;
            // Cannon type 4 prices: 400 coins for 20, 50000 for 200.
            case 4:
                if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 400) >= 0)
                {

                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 400;
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());

                    int tempShuliang = GameManager.Instance.getPao4ShulLiang1() + GameManager.Instance.getPao4ShulLiang2() + 20;
                    GameManager.Instance.setPao4ShulLiang1(Random.Range(0, tempShuliang));
                    GameManager.Instance.setPao4ShulLiang2(tempShuliang - GameManager.Instance.getPao4ShulLiang1());

                    shuliangLablePrefab.text = "+" + 20;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                   paoChuSheng4.position, Quaternion.identity);
                    tempObj.transform.parent = paoChuSheng4.transform;
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 50000) >= 0)
                {

                    // Example: 60000 less 50000 leaves 10000 to split.
                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 50000;
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());

                    int tempShuliang = GameManager.Instance.getPao4ShulLiang1() + GameManager.Instance.getPao4ShulLiang2() + 200;
                    GameManager.Instance.setPao4ShulLiang1(Random.Range(0, tempShuliang));
                    GameManager.Instance.setPao4ShulLiang2(tempShuliang - GameManager.Instance.getPao4ShulLiang1());

                    shuliangLablePrefab.text = "+" + 200;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                   paoChuSheng4.position, Quaternion.identity);
                    tempObj.transform.parent = paoChuSheng4.transform;
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 400) < 0
                    || this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 50000) < 0)
                {
                    utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
                }
                break;
            // Cannon type 5 prices: 600 coins for 20, 75000 for 200.
            case 5:
                if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 600) >= 0)
                {

                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 600;
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());

                    int tempShuliang = GameManager.Instance.getPao5ShulLiang1() + GameManager.Instance.getPao5ShulLiang2() + 20;
                    GameManager.Instance.setPao5ShulLiang1(Random.Range(0, tempShuliang));
                    GameManager.Instance.setPao5ShulLiang2(tempShuliang - GameManager.Instance.getPao5ShulLiang1());

                    shuliangLablePrefab.text = "+" + 20;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                   paoChuSheng5.position, Quaternion.identity);
                    tempObj.transform.parent = paoChuSheng5.transform;
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 75000) >= 0)
                {

                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 75000;
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());

                    int tempShuliang = GameManager.Instance.getPao5ShulLiang1() + GameManager.Instance.getPao5ShulLiang2() + 200;
                    GameManager.Instance.setPao5ShulLiang1(Random.Range(0, tempShuliang));
                    GameManager.Instance.setPao5ShulLiang2(tempShuliang - GameManager.Instance.getPao5ShulLiang1());

                    shuliangLablePrefab.text = "+" + 200;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                   paoChuSheng5.position, Quaternion.identity);
                    tempObj.transform.parent = paoChuSheng5.transform;
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 600) < 0
                    || this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 75000) < 0)
                {
                    // Example: 74999 coins asking for the 200 pack lands here.
                    utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
                }
                break;
            // Cannon type 6 prices: 1000 coins for 20, 100000 for 200; the steps match the other
            // cases.
            case 6:
                if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 1000) >= 0)
                {
                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 1000;
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());

                    int tempShuliang = GameManager.Instance.getPao6ShulLiang1() + GameManager.Instance.getPao6ShulLiang2() + 20;
                    GameManager.Instance.setPao6ShulLiang1(Random.Range(0, tempShuliang));
                    GameManager.Instance.setPao6ShulLiang2(tempShuliang - GameManager.Instance.getPao6ShulLiang1());

                    shuliangLablePrefab.text = "+" + 20;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                   paoChuSheng6.position, Quaternion.identity);
                    tempObj.transform.parent = paoChuSheng6.transform;
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 100000) >= 0)
                {
                    // Example: a balance of exactly 100000 leaves 0 after the 200 pack.
                    int tempJinBi = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 100000;
                    GameManager.Instance.setJinBi1(Random.Range(0, tempJinBi));
                    GameManager.Instance.setJinBi2(tempJinBi - GameManager.Instance.getJinBi1());

                    int tempShuliang = GameManager.Instance.getPao6ShulLiang1() + GameManager.Instance.getPao6ShulLiang2() + 200;
                    GameManager.Instance.setPao6ShulLiang1(Random.Range(0, tempShuliang));
                    GameManager.Instance.setPao6ShulLiang2(tempShuliang - GameManager.Instance.getPao6ShulLiang1());

                    shuliangLablePrefab.text = "+" + 200;
                    tempObj = (GameObject)Instantiate(shuliangLablePrefab.gameObject,
                                                   paoChuSheng6.position, Quaternion.identity);
                    tempObj.transform.parent = paoChuSheng6.transform;
                    tempObj.transform.localScale = new Vector3(0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
                }
                else if (this.gameObject.name.Split('-')[1].Contains("20ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 1000) < 0
                    || this.gameObject.name.Split('-')[1].Contains("200ge") && (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() - 100000) < 0)
                {
                    utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
                }
                break;

        
        }

        // Runs after every click that gets past the name split, including short balances and
        // unknown cannon types, so the shown ammo count is read again from the stored parts.
        utilJiangShi.instance.paoShuLiangUpdate.getNowPaoShuLiang();






    }
}
