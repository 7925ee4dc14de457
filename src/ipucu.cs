/*
 * Shows a mission text chosen once from the bolum_no stored in PlayerPrefs. It also shows a tip
 * line that changes to a random one of ten about every 4 seconds. Awake picks the mission text and
 * the first tip. Update starts sayi_uret whenever sayac is 0 and redraws the tip from rastgelesayi
 * every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System;

public class ipucu : MonoBehaviour {
	public Text ipucutext;
	public Text görev_bilgisi;
	public int rastgelesayi;

	public int bolumno;
	/// <summary>
	/// Gate for sayi_uret: it is 1 while a run is waiting and 0 otherwise, so at most one run is
	/// pending at a time.
	/// </summary>
	public int sayac;

	// Use this for initialization
	void Awake () {

		sayac = 0;
		// A missing key reads as 0, which picks the first text; numbers outside 0 to 10 leave
		// görev_bilgisi as set in the scene.
		bolumno = PlayerPrefs.GetInt ("bolum_no");

		if (bolumno == 0) {
			görev_bilgisi.text = "SERBEST MODDA GEÇiRDiĞiN VAKiT KADAR PUAN KAZANIRSIN.!";
		}
		if (bolumno == 1) {
			görev_bilgisi.text ="PANZERi TAKiP ET! TAKiP MESAFESiNi KORU.!";
		}
		if (bolumno == 2) {
			görev_bilgisi.text = "ATEŞLERi SÖNDÜR VE BARiKATLARI DAĞIT.!";
		}
		if (bolumno == 3) {
			görev_bilgisi.text = "DÖHP BiNASI SALDIRI ALTINDA! BÖLGENiN GÜVENLiĞiNi SAĞLA! BARiKATA TEMAS ETME.!";
		}
		if (bolumno == 4) {
			görev_bilgisi.text = "iZiNSiZ YÜRÜYÜŞÜ ENGELLE VE GÖSTERiCiLERi DAĞIT.!";
		}
		if (bolumno == 5) {
			görev_bilgisi.text = "AKREPi TAKiP ET! TAKiP MESAFESiNi KORU! FUTBOLCULARI GÜVENLİ BiR ŞEKİLDE STADYUMA ULAŞTIR.!";
		}
		if (bolumno == 6) {
			görev_bilgisi.text = "ÜNiVERSiTENiN HUZURUNU BOZMAK iSTEYEN PROVOKATÖRLERE iZiN VERME.!";
		}
		if (bolumno == 7) {
			görev_bilgisi.text = "iZiNSiZ YÜRÜYÜŞE KESiNLiKLE iZiN VERME! BARiKATA TEMAS ETME.!";
		}
		if (bolumno == 8) {
			görev_bilgisi.text = "MEYDANDA TERÖRiST UNSURLAR TESPiT EDiLDi. GiT VE iMHA ET.!";
		}
		if (bolumno == 9) {
			görev_bilgisi.text = "STADYUM GİRİŞİNDE TERÖRiST SALDIRISI TESPiT EDİLDİ. GiT VE iMHA ET.!";
		}
		if (bolumno == 10) {
			görev_bilgisi.text = "TERÖRİSTLER ÜNİVERSİTE YAKININDA GÖRÜLDÜ. GiT VE MÜDAHELE ET.!";
		}
		// Random.Range with ints excludes the upper bound, giving 1 to 10, one value per tip in
		// Update.
		rastgelesayi = UnityEngine.Random.Range (1, 11);
	}

	void Start () {

	}
	/// <summary>
	/// After 4 seconds this draws a new tip and clears sayac, so the next frame's Update starts the
	/// next cycle; the same tip can be drawn twice in a row.
	/// </summary>
	IEnumerator sayi_uret (){
		yield return new WaitForSeconds (4f);
		rastgelesayi = UnityEngine.Random.Range (1, 11);
		sayac = 0;
	}

	void Update () {
		if (sayac == 0) {
			sayac = 1;
			StartCoroutine ("sayi_uret");
		}
		// The tip text is reassigned every frame, not only when rastgelesayi changes.
		if (rastgelesayi == 1) {
			ipucutext.text = ("iPUCU : SUYU iDARELi KULLANMAN SANA DAHA ÇOK PUAN KAZANDRIR. ");
		}
		if (rastgelesayi == 2) {
			ipucutext.text = ("iPUCU : 2 FARKLI KONTROL SEÇENEĞiNDEN KENDiNE UYGUN OLANI SEÇ.  ");
		}
		if (rastgelesayi == 3) {
			ipucutext.text = ("iPUCU : GÖREV ANINDA SU DEPONUZU KONTROL EDiN. ");
		}
		if (rastgelesayi == 4) {
			ipucutext.text = ("iPUCU : SUYUNUZUN BiTMESi HALiNDE EN YAKIN TAKViYE ARACINA GiDiN. ");
		}
		if (rastgelesayi == 5) {
			ipucutext.text = ("iPUCU : TAKiP GÖREVLERiNDE GÜZERGAHTAN ÇIKARSANIZ SAYAÇ ALEYHiNiZE iŞLER. ");
		}
		if (rastgelesayi == 6) {
			ipucutext.text = ("iPUCU : OYUNUN GELiŞTiRiLMESi iÇiN 5 YILDIZ VERMEYi VE YORUM YAZMAYI ESiRGEMEYiN. ");
		}
		if (rastgelesayi == 7) {
			ipucutext.text = ("iPUCU : FACEBOOK SAYFAMIZI BEĞENiP EN GÜNCEL GELiŞMELERi TAKiP EDEBiLiRSiNiZ. ");
		}
		if (rastgelesayi == 8) {
			ipucutext.text = ("iPUCU : OYUNUN KASMASI HALiNDE GRAFiK AYARLARINIZI DÜŞÜRÜN. ");
		}
		if (rastgelesayi == 9) {
			ipucutext.text = ("iPUCU : GÖREVLERi AKTiF ETMEK iÇiN MÜMKÜN OLDUĞUNCA MADALYA TOPLAMALISIN. ");
		}
		if (rastgelesayi == 10) {
			ipucutext.text = ("iPUCU : MEVCUT MADALYA VE PUANLARINIZI MARKET SiSTEMiNDEN DE DEĞERLENDiREBiLiRSiNiZ. ");
		}

	}
}
