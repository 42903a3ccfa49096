/*
 * Deals a board of twenty random numbers from 1 to 1000 that holds two triples at six different
 * positions with equal sums, and writes each number on its button's text. The positions are kept
 * in the static num1 to num6, 1-based, with num1 to num3 as the answer. marcador_rojo and
 * marcador_verde show the static counters puls and puntos, which other code raises. They end the
 * round after three misses, or when puntos equals the answer's sum, by disabling all twenty
 * buttons and colouring the answer green and the rest red. Start must run first, because it looks
 * up the two counter texts that these static methods use.
 */
using UnityEngine;
using UnityEngine.UI;

public class Juego : MonoBehaviour {
	
	public static int[] arrai=new int[20];
	private string letra;
	private bool comp;
	public static int puls;
	public static int puntos;
	private static GameObject mc_rj;
    private static GameObject mc_vd;
	public static int num1;
	public static int num2;
	public static int num3;		
	public static int num4;
	public static int num5;
	public static int num6;

	void Start () {
	     // A lost round sets timeScale to 0, and that value outlives a scene reload, so each new
	     // round puts it back to 1.
	     Time.timeScale=1;
	     mc_rj        =GameObject.Find("mc_rj");
	     mc_vd        =GameObject.Find("mc_vd");
	     puls        =0;
	     puntos      =0;
	     comp     =true;
	     inicializa();
	     // Both counters are 0 here, so the texts show "0" and nothing ends: every sum of three
	     // numbers is at least 3.
	     marcador_rojo();
  	     marcador_verde(); 
		 for(int a=0;a<20;a++){
		      letra=(a + 1).ToString();
			  // Each button "nP" has a child text object named just "n", which gets the value at
			  // arrai[n-1].
			  GameObject.Find (letra).GetComponent<Text> ().text =arrai[a].ToString();
		 }
	}
	
	public static void marcador_rojo(){
		 mc_rj.GetComponent<Text>().text =puls.ToString();
		 if(puls>=3){
			Time.timeScale=0;
		    for(int ss=1;ss<=20;ss++){
			     GameObject.Find(ss+"P").GetComponent<Button>().enabled=false;
			}
		    colorea();
		    GameObject.Find("Estado").GetComponent<Text>().text="MAL, prueba otra vez!! \nTiempo: "+tiempo();
        }
	}
	
	/// <summary>
	/// Elapsed time as text: 75.5 s gives "1m 15.50s"; 3725 s gives h = 62 whole minutes, horas
	/// "1", h = 62 % 60 = 2, so "1h 2m 5.00s".
	/// </summary>
	private static string tiempo(){
		string minutos;
		string segundos;
		if(Time.timeSinceLevelLoad>=60f){
		  minutos=((int)Time.timeSinceLevelLoad/60).ToString();
		  segundos=(Time.timeSinceLevelLoad % 60).ToString("f2");  
		  if(Time.timeSinceLevelLoad>=3600f){
		        float h=((int)Time.timeSinceLevelLoad/60);
				string horas=((int)h/60).ToString();
				h=(h % 60);
		  		return (horas+"h "+h+"m "+segundos +"s");
				
		  }else{
		  		return(minutos+"m "+segundos +"s");
		  }
		}else{	
		  return(Time.timeSinceLevelLoad.ToString("f2")+"s");
		}	
	}
	
	public static void marcador_verde(){
		 mc_vd.GetComponent<Text>().text =puntos.ToString();
		 if(puntos==arrai[num1-1]+arrai[num2-1]+arrai[num3-1]){
		    for(int ss=1;ss<=20;ss++){
			     GameObject.Find(ss+"P").GetComponent<Button>().enabled=false;
			}
		    colorea();
		    GameObject.Find("Estado").GetComponent<Text>().text="Genial, sigue asi \nTiempo: "+tiempo();
		 }
	}

	private static void colorea(){
	   for(int ss=1;ss<=20;ss++){
	   	    if(ss==Juego.num1 || ss==Juego.num2 || ss==Juego.num3){
			   GameObject.Find(ss+"P").GetComponent<Image>().color=new Color(0,255,0,255);	
			}else{	
			   GameObject.Find(ss+"P").GetComponent<Image>().color=new Color(255,0,0,255);
			}
		}
	}	

	/// <summary>
	/// Redraws all twenty numbers until some triple of positions has a disjoint triple with the
	/// same sum. comp must be true on entry, as Start sets it; finding a match sets comp to false,
	/// which ends the do-while loop.
	/// </summary>
	private void inicializa(){
	   do {
	     for(int a=0;a<20;a++){ 
		     // Range's upper bound is exclusive for ints, so each value is 1 to 1000 and repeats
		     // are allowed.
		     arrai[a]=Random.Range(1,1001);
		 }
         for(int a=0;a<20;a++){ 
		    if(!comp) break;
    	    for(int b=0;b<20;b++){ 
		         if(!comp) break;
		    	 for(int c=0;c<20;c++){
			           // The break leaves only the c loop, so the b and a loops test comp
			           // themselves to stop after a match.
			           if(a!=b)if(a!=c)if(b!=c)if(otroFor(a,b,c)){
						 comp=false;
						 break;
					   }
				 }
		    }
		 }
       }while(comp);
	}
	
	//comprueba los tres numeros elegidos en el anterior for no tengan ningun numero
	//igual a los tres anteriores segundo todos los sumen
	private bool otroFor(int nume,int nume2, int nume3){
		 // Tries the ordered triples of positions in order and stops at the first match, so num4
		 // to num6 are the first matching triple found, not the only one.
		 for(int aa=0;aa<20;aa++){
		    for(int bb=0;bb<20;bb++){
			   for(int cc=0;cc<20;cc++){
			      if(aa!=bb)if(aa!=cc)if(bb!=cc){
				     print("son diferentes");
				     if(nume!=aa)if(nume!=bb)if(nume!=cc)if(nume2!=aa)if(nume2!=bb)if(nume2!=cc)if(nume3!=aa)if(nume3!=bb)if(nume3!=cc){
					    print("son totalmente diferentes");
					    if(arrai[aa]+arrai[bb]+arrai[cc]==arrai[nume]+arrai[nume2]+arrai[nume3]){
						   print("dan la suma");
						   num1=nume+1;            print("num1    "+num1);
						   num2=nume2+1;		   print("num2    "+num2);
						   num3=nume3+1;           print("num3    "+num3);
						   num4=aa+1;              print("num4    "+num4);
						   num5=bb+1;              print("num5    "+num5);
						   num6=cc+1;			   print("num6    "+num6);print("*****");
						   return(true);						
						}
				     }
				  }
			   }
			}
		 }
		 return(false);
	}
}
