/*
 * Keeps the shared landing_Open_wheel_flag true only while a Player-tagged collider is inside this
 * trigger.
 */
using UnityEngine;

public class landingOpenWeelScript : MonoBehaviour {


    void OnTriggerEnter(Collider other) {

        if (other.gameObject.tag == "Player") {		
            GlovalScripts.landing_Open_wheel_flag = true;
        }

    }

    void OnTriggerExit(Collider other) {

        if (other.gameObject.tag == "Player") {	
            GlovalScripts.landing_Open_wheel_flag = false;
        }

    }
}
