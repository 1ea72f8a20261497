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
	private int tt;
	void Start () 
	{
		StartCoroutine("TargetCreat");
	}

	void Update () {
	
	}

	IEnumerator TargetCreat() 
	{
		yield return new WaitForSeconds(0.5f);
		while (true)
		{
			//1
			GameObject a1 = Instantiate(Target) as GameObject;
			int aa = Random.Range(1,7);
			if ((aa == 1) && (aa != tt ))
			{
				a1.transform.position = one.transform.position;
				tt = aa;
			}
			else if ((aa == 2) && (aa != tt))
			{
				a1.transform.position = two.transform.position;
				tt = aa;
			}
			else if ((aa == 3) && (aa != tt))
			{
				a1.transform.position = three.transform.position;
				tt = aa;
			} 
			else if ((aa == 4) && (aa != tt))
			{
				a1.transform.position = four.transform.position;
				tt = aa;
			}
			else if ((aa == 5) && (aa != tt))
			{
				a1.transform.position = five.transform.position;
				tt = aa;
			}
			else if ((aa == 6) && (aa != tt))
			{
				a1.transform.position = six.transform.position;
				tt = aa;
			}
			else 
			{
				Destroy (a1);
			}

			yield return new WaitForSeconds(Random.Range(0f,0.5f));

			//2
			GameObject a2 = Instantiate(Target) as GameObject;
			int bb = Random.Range(1,7);
			if ((bb == 1) && (bb != aa ) && (bb != tt))
			{
				a2.transform.position = one.transform.position;
				tt = bb;
			}
			else if ((bb == 2) && (bb != aa ) && (bb != tt))
			{
				a2.transform.position = two.transform.position;
				tt = bb;
			}
			else if ((bb == 3) && (bb != aa ) && (bb != tt))
			{
				a2.transform.position = three.transform.position;
				tt = bb;
			} 
			else if ((bb == 4) && (bb != aa ) && (bb != tt))
			{
				a2.transform.position = four.transform.position;
				tt = bb;
			}
			else if ((bb == 5) && (bb != aa ) && (bb != tt))
			{
				a2.transform.position = five.transform.position;
				tt = bb;
			}
			else if ((bb == 6) && (bb != aa ) && (bb != tt))
			{
				a2.transform.position = six.transform.position;
				tt = bb;
			}
			else 
			{
				Destroy (a2);
			}

			yield return new WaitForSeconds(Random.Range(0f,0.5f));

			//3
			GameObject a3 = Instantiate(Target) as GameObject;
			int cc = Random.Range(1,7);
			if ((cc == 1) && (cc != bb ) && (cc != aa ) && (cc != tt))
			{
				a3.transform.position = one.transform.position;
				tt = cc;
			}
			else if ((cc == 2) && (cc != bb ) && (cc != aa ) && (cc != tt))
			{
				a3.transform.position = two.transform.position;
				tt = cc;
			}
			else if ((cc == 3) && (cc != bb ) && (cc != aa ) && (cc != tt))
			{
				a3.transform.position = three.transform.position;
				tt = cc;
			} 
			else if ((cc == 4) && (cc != bb ) && (cc != aa ) && (cc != tt))
			{
				a3.transform.position = four.transform.position;
				tt = cc;
			}
			else if ((cc == 5) && (cc != bb ) && (cc != aa ) && (cc != tt))
			{
				a3.transform.position = five.transform.position;
				tt = cc;
			}
			else if ((cc == 6) && (cc != bb ) && (cc != aa ) && (cc != tt))
			{
				a3.transform.position = six.transform.position;
				tt = cc;
			}
			else 
			{
				Destroy (a3);
			}


			yield return new WaitForSeconds(Random.Range(0f,0.5f));
			 
			//4
			GameObject a4 = Instantiate(Target) as GameObject;
			int dd = Random.Range(1,7);
			if ((dd == 1) && (dd != cc) && (dd != bb ) && (dd != aa ) && (dd != tt))
			{
				a4.transform.position = one.transform.position;
				tt = dd;
			}
			else if ((dd == 2) && (dd != cc) && (dd != bb ) && (dd != aa ) && (dd != tt))
			{
				a4.transform.position = two.transform.position;
				tt = dd;
			}
			else if ((dd == 3) && (dd != cc) && (dd != bb ) && (dd != aa ) && (dd != tt))
			{
				a4.transform.position = three.transform.position;
				tt = dd;
			} 
			else if ((dd == 4) && (dd != cc) && (dd != bb ) && (dd != aa ) && (dd != tt))
			{
				a4.transform.position = four.transform.position;
				tt = dd;
			}
			else if ((dd == 5) && (dd != cc) && (dd != bb ) && (dd != aa ) && (dd != tt))
			{
				a4.transform.position = five.transform.position;
				tt = dd;
			}
			else if ((dd == 6) && (dd != cc) && (dd != bb ) && (dd != aa ) && (dd != tt))
			{
				a4.transform.position = six.transform.position;
				tt = dd;
			}
			else 
			{
				Destroy (a4);
			}

			yield return new WaitForSeconds(1f);
			Destroy(a1);
			Destroy(a2);
			Destroy(a3);
			Destroy(a4);


		}


	}
	
}
