/*
 * Three water quality levels, numbered from Low as 0 to High as 2.
 */
using UnityEngine;


	public enum WaterQuality {High=2, Medium=1, Low=0};
