/*
 * Shows fix progress as "fixed/total", for example "3/10", and raises ObjectsHaveFinished on every
 * update where the two counts are equal.
 */
using UnityEngine;
using System;

public class ProgressController : MonoBehaviour
{
    public UILabel Label_Progress;

    public Action ObjectsHaveFinished;

    public void UpdateProgress(int fixedCount, int totalCount)
    {
        // Without a label, the event is not raised either.
        if (Label_Progress == null)
            return;

        Label_Progress.text = string.Format("{0}/{1}", fixedCount, totalCount);

        if (fixedCount == totalCount)
            FireObjectsHaveFinishedEvent();
    }

    public void FireObjectsHaveFinishedEvent()
    {
        if (ObjectsHaveFinished != null)
            ObjectsHaveFinished();
    }
}
