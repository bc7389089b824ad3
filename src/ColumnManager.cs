/*
 * Creates one child column object per column the LevelStructure asks for and spaces them evenly
 * along local X, centred on this object. The static instance is set in Awake. Start reads
 * LevelStructure.instance and GameManager3.instance, so both must exist by then.
 */
using System;
using UnityEngine;

public class ColumnManager : MonoBehaviour
{

    public static ColumnManager instance;
    internal ColumnScript[] gameColumns;
    internal int numberOfColumns;

    private void Awake()
    {
        // Set in Awake so other scripts can reach it in their own Start.
        instance = this;
    }

    private void Start()
    {
        this.numberOfColumns = LevelStructure.instance.numberOfColumns;
        this.gameColumns = new ColumnScript[this.numberOfColumns];
        for (int i = 0; i < this.gameColumns.Length; i++)
        {
            GameObject column = new GameObject();
            this.gameColumns[i] = column.AddComponent<ColumnScript>();
            column.transform.parent = transform;
            column.name = "Column " + i.ToString();
        }
        float firstColumnX;
        // Gives column 0's offset so the columns centre on zero. Example with gap g: 3 columns
        // give g, 0 and -g; 4 columns give 1.5g, 0.5g, -0.5g and -1.5g.
        if (this.numberOfColumns % 2 == 1)
        {
            firstColumnX = (this.numberOfColumns / 2) * GameManager3.instance.gapBetweenObjects;
        }
        else
        {
            firstColumnX = (this.numberOfColumns / 2) * GameManager3.instance.gapBetweenObjects - GameManager3.instance.gapBetweenObjects * 0.5f;
        }
        for (int j = 0; j < this.gameColumns.Length; j++)
        {
            if (j < this.numberOfColumns)
            {
                this.gameColumns[j].columnIndex = j;
                this.gameColumns[j].transform.localPosition = new Vector3(firstColumnX - j * GameManager3.instance.gapBetweenObjects, 0f, 0f);
            }
            else
            {
                Destroy(this.gameColumns[j].gameObject);
            }
        }
        ColumnScript[] allColumns = this.gameColumns;
        this.gameColumns = new ColumnScript[this.numberOfColumns];
        for (int k = 0; k < this.numberOfColumns; k++)
        {
            this.gameColumns[k] = allColumns[k];
        }
    }
}
