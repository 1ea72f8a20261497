/*
 * Spawns Target clones endlessly in rounds of four, putting each clone on one of six marker
 * objects picked at random. A clone whose pick is rejected is destroyed at once, so a round can
 * show fewer than four targets. One second after a round's last spawn, all of its clones are
 * destroyed and the next round begins.
 */
using UnityEngine;
using System.Collections;

public class FactorOfTarget : MonoBehaviour 
{
	public GameObject Target;
	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject four;
	public GameObject five;
	public GameObject six;
	/// <summary>
	/// Number of the spot last given a target; it carries across rounds, and 0, its start value,
	/// matches no spot.
	/// </summary>
	private int last;
	void Start () 
	{
		StartCoroutine("CreateTargets");
	}

	void Update () {
	
	}

	IEnumerator CreateTargets() 
	{
		// Half-second delay before the first round only.
		yield return new WaitForSeconds(0.5f);
		while (true)
		{
			//1
			GameObject a1 = Instantiate(Target) as GameObject;
			// The int overload excludes its maximum, so picks run from 1 to 6.
			int spot1 = Random.Range(1,7);
			// A pick equal to last fails every branch and falls to the else, which destroys the
			// clone. For example, if last is 3 and spot1 is 3, a1 is destroyed and last stays 3.
			if ((spot1 == 1) && (spot1 != last ))
			{
				a1.transform.position = one.transform.position;
				last = spot1;
			}
			else if ((spot1 == 2) && (spot1 != last))
			{
				a1.transform.position = two.transform.position;
				last = spot1;
			}
			else if ((spot1 == 3) && (spot1 != last))
			{
				a1.transform.position = three.transform.position;
				last = spot1;
			} 
			else if ((spot1 == 4) && (spot1 != last))
			{
				a1.transform.position = four.transform.position;
				last = spot1;
			}
			else if ((spot1 == 5) && (spot1 != last))
			{
				a1.transform.position = five.transform.position;
				last = spot1;
			}
			else if ((spot1 == 6) && (spot1 != last))
			{
				a1.transform.position = six.transform.position;
				last = spot1;
			}
			else 
			{
				Destroy (a1);
			}

			// Random pause of up to half a second between spawns within a round.
			yield return new WaitForSeconds(Random.Range(0f,0.5f));

			//2
			GameObject a2 = Instantiate(Target) as GameObject;
			int spot2 = Random.Range(1,7);
			// The second pick must also differ from spot1, even if spot1 was itself rejected. For
			// example, spot1 = 4 with last = 4 rejects a1, and spot2 = 4 is then rejected by both
			// tests.
			if ((spot2 == 1) && (spot2 != spot1 ) && (spot2 != last))
			{
				a2.transform.position = one.transform.position;
				last = spot2;
			}
			else if ((spot2 == 2) && (spot2 != spot1 ) && (spot2 != last))
			{
				a2.transform.position = two.transform.position;
				last = spot2;
			}
			else if ((spot2 == 3) && (spot2 != spot1 ) && (spot2 != last))
			{
				a2.transform.position = three.transform.position;
				last = spot2;
			} 
			else if ((spot2 == 4) && (spot2 != spot1 ) && (spot2 != last))
			{
				a2.transform.position = four.transform.position;
				last = spot2;
			}
			else if ((spot2 == 5) && (spot2 != spot1 ) && (spot2 != last))
			{
				a2.transform.position = five.transform.position;
				last = spot2;
			}
			else if ((spot2 == 6) && (spot2 != spot1 ) && (spot2 != last))
			{
				a2.transform.position = six.transform.position;
				last = spot2;
			}
			else 
			{
				Destroy (a2);
			}

			yield return new WaitForSeconds(Random.Range(0f,0.5f));

			//3
			GameObject a3 = Instantiate(Target) as GameObject;
			int spot3 = Random.Range(1,7);
			// The third pick must also differ from both earlier raw picks and from last.
			if ((spot3 == 1) && (spot3 != spot2 ) && (spot3 != spot1 ) && (spot3 != last))
			{
				a3.transform.position = one.transform.position;
				last = spot3;
			}
			else if ((spot3 == 2) && (spot3 != spot2 ) && (spot3 != spot1 ) && (spot3 != last))
			{
				a3.transform.position = two.transform.position;
				last = spot3;
			}
			else if ((spot3 == 3) && (spot3 != spot2 ) && (spot3 != spot1 ) && (spot3 != last))
			{
				a3.transform.position = three.transform.position;
				last = spot3;
			} 
			else if ((spot3 == 4) && (spot3 != spot2 ) && (spot3 != spot1 ) && (spot3 != last))
			{
				a3.transform.position = four.transform.position;
				last = spot3;
			}
			else if ((spot3 == 5) && (spot3 != spot2 ) && (spot3 != spot1 ) && (spot3 != last))
			{
				a3.transform.position = five.transform.position;
				last = spot3;
			}
			else if ((spot3 == 6) && (spot3 != spot2 ) && (spot3 != spot1 ) && (spot3 != last))
			{
				a3.transform.position = six.transform.position;
				last = spot3;
			}
			else 
			{
				Destroy (a3);
			}


			yield return new WaitForSeconds(Random.Range(0f,0.5f));
			 
			//4
			GameObject a4 = Instantiate(Target) as GameObject;
			int spot4 = Random.Range(1,7);
			// With four exclusions in force, this pick is the one most likely to be rejected.
			if ((spot4 == 1) && (spot4 != spot3) && (spot4 != spot2 ) && (spot4 != spot1 ) && (spot4 != last))
			{
				a4.transform.position = one.transform.position;
				last = spot4;
			}
			else if ((spot4 == 2) && (spot4 != spot3) && (spot4 != spot2 ) && (spot4 != spot1 ) && (spot4 != last))
			{
				a4.transform.position = two.transform.position;
				last = spot4;
			}
			else if ((spot4 == 3) && (spot4 != spot3) && (spot4 != spot2 ) && (spot4 != spot1 ) && (spot4 != last))
			{
				a4.transform.position = three.transform.position;
				last = spot4;
			} 
			else if ((spot4 == 4) && (spot4 != spot3) && (spot4 != spot2 ) && (spot4 != spot1 ) && (spot4 != last))
			{
				a4.transform.position = four.transform.position;
				last = spot4;
			}
			else if ((spot4 == 5) && (spot4 != spot3) && (spot4 != spot2 ) && (spot4 != spot1 ) && (spot4 != last))
			{
				a4.transform.position = five.transform.position;
				last = spot4;
			}
			else if ((spot4 == 6) && (spot4 != spot3) && (spot4 != spot2 ) && (spot4 != spot1 ) && (spot4 != last))
			{
				a4.transform.position = six.transform.position;
				last = spot4;
			}
			else 
			{
				Destroy (a4);
			}

			// The loop has no exit, so it keeps running until this object or its coroutine is
			// stopped.
			yield return new WaitForSeconds(1f);
			Destroy(a1);
			Destroy(a2);
			Destroy(a3);
			Destroy(a4);


		}


	}
	
}
