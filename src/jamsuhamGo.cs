/*
 * Moves jamsuDo down and up in a timed cycle by setting its local y to realValue each frame. While
 * diving, its collider, canon and waterSplash are turned off. The dive eases toward -30, and below
 * -19 a 5-second wait starts. The object then rises toward 10, and above -1 the collider and
 * children come back on. A second timer, UpTime, starts a new dive when it runs out: it lasts 5
 * seconds the first time and 20 after that. Nothing moves until jamDown or another flag is set in
 * the Inspector.
 */
using UnityEngine;

public class jamsuhamGo : MonoBehaviour {
    public GameObject jamsuDo;
    public GameObject canon;
	public	GameObject waterSplash;
	public	float realValue;
	public bool jamUp;
	public bool jamDown;

	public bool countTimeflag;
	public bool countuptimefalg;
    public float jamsuTime = 5;
    public float jamValue = -30;
    public float UpTime = 5;

    // Use this for initialization
    void Start () {
    
    }
    
    // Update is called once per frame
    void Update () {
        if (jamsuDo.gameObject !=null) {
            if (jamDown) {
                jamsuDo.collider.enabled = false;
				canon.gameObject.SetActive(false);
				waterSplash.gameObject.SetActive(false);
				
				// A lerp that uses deltaTime only approaches -30 and never reaches it, so the -19
				// threshold is what ends the dive.
				realValue = Mathf.Lerp(realValue,jamValue,Time.deltaTime);
				if (realValue < -19)
					{
						jamDown = false;
						countTimeflag = true;
					}			    
            }
            if (countTimeflag) {
                jamsuTime = jamsuTime - Time.deltaTime;

                if(jamsuTime < 0){
                    jamsuTime = 5;
                    jamUp = true;
                    // The up timer starts when the wait ends, while the object is still rising,
                    // not when it reaches the surface.
                    countuptimefalg = true;
			countTimeflag = false;
                }
                


            }
            if (jamUp) {
				
				realValue = Mathf.Lerp(realValue, 10 ,Time.deltaTime);
				// A target of 10 with a threshold of -1 makes the object count as surfaced a
				// little below its final height.
				if (realValue > -1)
				{		    
			    jamsuDo.collider.enabled = true;
			    canon.gameObject.SetActive(true);
			    waterSplash.gameObject.SetActive(true);

			    jamUp = false;
			    countuptimefalg = true;
			}
				
            }

            if(countuptimefalg) {
                UpTime = UpTime - Time.deltaTime;
                if(UpTime < 0){
                    UpTime = 20;
                    jamDown = true;
                    countuptimefalg = false;
                }


            }
			// Written every frame, so realValue fully controls the local y; only x and z are kept
			// from the current position.
			jamsuDo.gameObject.transform.localPosition = new Vector3(jamsuDo.gameObject.transform.localPosition.x  , realValue, jamsuDo.gameObject.transform.localPosition.z);
        }
	  }
}
