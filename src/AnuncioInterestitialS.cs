/*
 * A MonoBehaviour holding one bool field, with empty Start and Update hooks.
 */
using UnityEngine;




public class AnuncioInterestitialS : MonoBehaviour {




    private bool primeravez;
        void Start()
        {
        }
    void Update()
        {
        }
    }
