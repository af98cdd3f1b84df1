/*
 * An empty MonoBehaviour that imports the ads API but adds no behaviour.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adDisplay : MonoBehaviour {
	
}
