/*
 * Collects the child transforms of each row object into a 10-by-20 grid and hides them all at
 * start.
 */
using UnityEngine;

public class MapShowTextContorll : MonoBehaviour
{
    public GameObject[] RowTexts;
    public Transform[,] mapShowText = new Transform[10, 20];

    private void Start()
    {
        for (int i = 0; i < RowTexts.Length; i++)
        {
           
                int j = 0;
                foreach (Transform item in RowTexts[i].transform)
                {
                    // The child position is the first index and the row is the second, so child 2
                    // of row 5 is stored at [2, 5].
                    mapShowText[j, i] = item;
                    mapShowText[j, i].gameObject.SetActive(false);
                    j++;
                }
                
           
        }

    }
    private void Update()
    {

       
    }


    public void SetColor()
    {

    }

}
