/*
 * Dresses and enables the player vehicle when the scene wakes, driven entirely by static
 * selections read from mainmenu. currentmode picks the vehicle family (1 car, 2 jeep, 3 boat) and
 * currentCar picks which element of that family's array is used. materialvalue (1–4) and the
 * family's own index (indexcar, indexjeep or indexboat) together pick one material, which is
 * written into a renderer at a fixed child path of that vehicle. That vehicle is then activated,
 * and the RCCCarCamera on the object tagged "Cam" gets a distance and height for the family.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no state of its own beyond Inspector references; every decision comes from mainmenu's
/// static fields as they stand when Awake runs.
/// </summary>
public class active : MonoBehaviour
{
    /// <summary>
    /// Car objects, indexed by mainmenu.currentCar; only the selected element is touched, so the
    /// others keep whatever active state the scene gave them.
    /// </summary>
    public GameObject[] carplayer;
    /// <summary>
    /// Jeep objects, indexed by the same mainmenu.currentCar value as the cars, so this array must
    /// be at least as long as any currentCar the menu can set in mode 2.
    /// </summary>
    public GameObject[] jeepplayer;
    /// <summary>
    /// Boat objects, again indexed by mainmenu.currentCar; an index past the end throws
    /// IndexOutOfRangeException before activation or camera setup.
    /// </summary>
    public GameObject[] boatplayer;

    /// <summary>
    /// Car materials form a grid: the colour word matches materialvalue (Red 1, Blue 2, Green 3,
    /// Yellow 4) and the first digit after "Car" is indexcar plus one, so RedmaterialCar12 serves
    /// indexcar 0 and RedmaterialCar42 serves indexcar 3.
    /// </summary>
    public Material RedmaterialCar12,BluematerialCar13,GreenmaterialCar14,YellowmaterialCar15;
    public Material RedmaterialCar22, BluematerialCar23, GreenmaterialCar24, YellowmaterialCar25;
    public Material RedmaterialCar32, BluematerialCar33, GreenmaterialCar34, YellowmaterialCar35;
    public Material RedmaterialCar42, BluematerialCar43, GreenmaterialCar44, YellowmaterialCar45;
    /// <summary>
    /// Jeep colour materials used for indexjeep 0, where the material goes on the jeep's root
    /// renderer rather than on a child.
    /// </summary>
    public Material BlueJeepMAterial, RedJeepMAterial, GreenJeepMAterial,YellowJeepMAterial;
    /// <summary>
    /// The _2_, _3_ and _4_ jeep materials serve indexjeep 1, 2 and 3 respectively, each going into
    /// one slot of a child renderer's material array.
    /// </summary>
    public Material RedJeep_2_MAterial, RedJeep_3_MAterial, RedJeep_4_MAterial;
    public Material BlueJeep_2_MAterial, BlueJeep_3_MAterial, BlueJeep_4_MAterial;
    public Material GreenJeep_2_MAterial, GreenJeep_3_MAterial, GreenJeep_4_MAterial;
    public Material YellowJeep_2_MAterial, YellowJeep_3_MAterial, YellowJeep_4_MAterial;

    /// <summary>
    /// Boat materials depend only on colour; every indexboat value uses the same one per colour.
    /// </summary>
    public Material RedBoatMaterial, GreenBoatMaterial, YellowBoatMaterial, BlueBoatMaterial;
    /// <summary>
    /// Runs the whole setup once in Awake, so mainmenu's static fields must already hold the menu's
    /// choices when this scene loads.
    /// </summary>
    void Awake()
    {
        // Mode 1 writes a single material into the renderer at child(1).child(0), replacing that
        // renderer's first material.
        if (mainmenu.currentmode == 1)
        {
            // Colour 1 branch; within it indexcar 0–3 picks the row. An indexcar outside 0–3
            // leaves the material unchanged but still activates the car.
            if(mainmenu.materialvalue==1)
            {
                if(mainmenu.indexcar==0)
                {
                    // Child path (1,0) is the same for all four car models, so each model's
                    // hierarchy must keep its painted mesh at that position.
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = RedmaterialCar12; 
                }
               else if (mainmenu.indexcar == 1)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = RedmaterialCar22;
                }
               else if (mainmenu.indexcar == 2)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = RedmaterialCar32;
                }
              else if (mainmenu.indexcar == 3)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = RedmaterialCar42;
                }
            }
            else if(mainmenu.materialvalue==2)
            {
                if (mainmenu.indexcar == 0)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = BluematerialCar13;
                }
                else if (mainmenu.indexcar == 1)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = BluematerialCar23;
                }
                else if (mainmenu.indexcar == 2)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = BluematerialCar33;
                }
              else if (mainmenu.indexcar == 3)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = BluematerialCar43;
                }
            }
            else if (mainmenu.materialvalue == 3)
            {
                if (mainmenu.indexcar == 0)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = GreenmaterialCar14;
                }
                else if (mainmenu.indexcar == 1)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = GreenmaterialCar24;
                }
                else if (mainmenu.indexcar == 2)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = GreenmaterialCar34;
                }  
               else if (mainmenu.indexcar == 3)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = GreenmaterialCar44;
                }
            }
            // Starts its own if rather than continuing the else-if chain; since materialvalue
            // holds one number, at most one colour branch still runs.
            if (mainmenu.materialvalue == 4)
            {
                if (mainmenu.indexcar == 0)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = YellowmaterialCar15;
                }
                else if (mainmenu.indexcar == 1)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = YellowmaterialCar25;
                }
                else if (mainmenu.indexcar == 2)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = YellowmaterialCar35;
                }
                else if (mainmenu.indexcar == 3)
                {
                    carplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = YellowmaterialCar45;
                }
            }

            // Activation comes after painting, so the car appears already in its chosen colour.
            carplayer[mainmenu.currentCar].gameObject.SetActive(true);
            // Car camera values are distance 6 and height 3; the lookup needs an object tagged
            // "Cam" carrying RCCCarCamera, otherwise the component access throws.
            GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCarCamera>().distance = 6f;
            GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCarCamera>().height = 3f;
        }
        else if (mainmenu.currentmode == 2)
        {
            // Scratch array for the read–modify–write on multi-material jeep renderers.
            Material[] jp;
            // Example: materialvalue 3, indexjeep 2, currentCar 1 puts GreenJeep_3_MAterial into
            // slot 2 of the renderer at child(1).child(0).child(0) of jeepplayer[1], then
            // activates jeepplayer[1].
            if (mainmenu.materialvalue == 1)
            {
                if (mainmenu.indexjeep == 0)
                {
                    // indexjeep 0 uses the single-material setter on the jeep root itself, so that
                    // root must carry a MeshRenderer.
                    jeepplayer[mainmenu.currentCar].gameObject.GetComponent<MeshRenderer>().material = RedJeepMAterial;
                }
                else if (mainmenu.indexjeep == 1)
                {
                    // Renderer.materials returns a copy of the array, so changing an element alone
                    // would not show; the array is fetched, edited and assigned back.
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    // Slot 0 is replaced; the other slots of this model keep their existing
                    // materials.
                    jp[0] = RedJeep_2_MAterial;
                    // Writing the edited array back is what makes the new material take effect on
                    // the renderer.
                    jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }
                else if (mainmenu.indexjeep == 2)
                {
                    // Model 2 keeps its painted mesh one level deeper, at
                    // child(1).child(0).child(0).
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    // Slot 2 is the one recoloured here, so this renderer needs at least three
                    // materials or the write throws IndexOutOfRangeException.
                    jp[2] = RedJeep_3_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }
                else if (mainmenu.indexjeep ==3)
                {
                    // Model 3 uses a different branch of the hierarchy, child(2).child(1), with
                    // slot 0 recoloured.
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[0] = RedJeep_4_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }

            }
            // Blue, green and yellow jeep branches repeat the same four child paths and slots as
            // red, only with different materials.
            if (mainmenu.materialvalue == 2)
            {
                if (mainmenu.indexjeep == 0)
                {
                    jeepplayer[mainmenu.currentCar].gameObject.GetComponent<MeshRenderer>().material = BlueJeepMAterial;
                }
                else if (mainmenu.indexjeep == 1)
                {
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[0] = BlueJeep_2_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }
                else if (mainmenu.indexjeep == 2)
                {
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[2] = BlueJeep_3_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }
                else if (mainmenu.indexjeep == 3)
                {
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[0] = BlueJeep_4_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }

            }
            if (mainmenu.materialvalue == 3)
            {
                if (mainmenu.indexjeep == 0)
                {
                    jeepplayer[mainmenu.currentCar].gameObject.GetComponent<MeshRenderer>().material = GreenJeepMAterial;
                }
                else if (mainmenu.indexjeep == 1)
                {
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[0] = GreenJeep_2_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }
                else if (mainmenu.indexjeep == 2)
                {
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[2] = GreenJeep_3_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }
                else if (mainmenu.indexjeep == 3)
                {
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[0] = GreenJeep_4_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }

            }
            if (mainmenu.materialvalue == 4)
            {
                if (mainmenu.indexjeep == 0)
                {
                    jeepplayer[mainmenu.currentCar].gameObject.GetComponent<MeshRenderer>().material = YellowJeepMAterial;
                }
                else if (mainmenu.indexjeep == 1)
                {
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[0] = YellowJeep_2_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }
                else if (mainmenu.indexjeep == 2)
                {
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[2] = YellowJeep_3_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }
                else if (mainmenu.indexjeep ==3)
                {
                    jp = jeepplayer[mainmenu.currentCar].transform.GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials;
                    jp[0] = YellowJeep_4_MAterial;
                    jeepplayer[mainmenu.currentCar].transform.GetChild(2).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials = jp;
                }

            }
           
            // The selected jeep is enabled after its material is set, even when no colour branch
            // matched.
            jeepplayer[mainmenu.currentCar].gameObject.SetActive(true);
            // Logs the chosen vehicle index to the console.
            print(mainmenu.currentCar);
            // Jeep camera keeps distance 6 like the car but raises height to 4.
            GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCarCamera>().distance = 6f;
            GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCarCamera>().height = 4f;
            // Logs the mode number followed by "is active".
            print(mainmenu.currentmode + "is active");
        }
        else if (mainmenu.currentmode == 3)
        {
            // Scratch array for the boat renderer's material list, used with the same
            // fetch-edit-assign pattern as the jeep.
            Material[] bp1;
            // Within each colour, all four indexboat checks perform identical work, so the model
            // index only decides whether any write happens at all (values 0–3 do, others do not).
            if (mainmenu.materialvalue == 1)
            {
                if (mainmenu.indexboat == 0)
                {
                    // Every boat model is painted at child(1).child(0), slot 1, so that renderer
                    // must have at least two materials.
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    // Slot 1 receives the colour; slot 0 and any later slots are left as they
                    // were.
                    bp1[1] = RedBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                // Separate if statements rather than else-if; only one can match because indexboat
                // holds a single value.
                if (mainmenu.indexboat == 1)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = RedBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 2)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = RedBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 3)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = RedBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }

            }
            // Blue boat branch, same path and slot as the red one.
            if (mainmenu.materialvalue == 2)
            {
                if (mainmenu.indexboat == 0)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = BlueBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 1)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = BlueBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 2)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = BlueBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 3)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = BlueBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }

            }
            // Green boat branch, same path and slot.
            if (mainmenu.materialvalue == 3)
            {
                if (mainmenu.indexboat == 0)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = GreenBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 1)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = GreenBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 2)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = GreenBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 3)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = GreenBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }

            }
            // Yellow boat branch, same path and slot.
            if (mainmenu.materialvalue == 4)
            {
                if (mainmenu.indexboat == 0)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = YellowBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 1)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = YellowBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 2)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = YellowBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }
                if (mainmenu.indexboat == 3)
                {
                    bp1 = boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                    bp1[1] = YellowBoatMaterial;
                    boatplayer[mainmenu.currentCar].transform.GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = bp1;
                }

            }

            // Enables the chosen boat after the colour write.
            boatplayer[mainmenu.currentCar].gameObject.SetActive(true);
            // Boats get the farthest camera, distance 8 with height 4.
            GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCarCamera>().distance = 8f;
            GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCarCamera>().height = 4f;
            // Same console message as the jeep mode, with the mode number 3 in front.
            print(mainmenu.currentmode + "is active");
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
