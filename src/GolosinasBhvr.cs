/*
 * Uses ElementBhvr's click and animation behaviour unchanged, adding nothing.
 */
using UnityEngine;

public class GolosinasBhvr : ElementBhvr {
	
}
