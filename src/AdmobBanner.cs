using System;
using UnityEngine;

/// <summary>
/// Интеграция AD-баннеров
/// </summary>
[Serializable]
public class AdmobBanner : MonoBehaviour{

	/// <summary>
	/// id издателя
	/// </summary>
	public string publisherId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	/// <summary>
	/// Частота обновления
	/// </summary>
	public float refreshRate = 60;
	/// <summary>
	/// Идентификатор тестового устройства(В целях безопассности id не отображаетца прямо в инспекторе, установите его программно, заблаговременно выведя в консоль дебага) 
	/// </summary>
	public string testDevice = string.Empty;
	
	/// <summary>
	/// Passes the inspector values to AdBannerObserver once at startup; the banner refreshes every
	/// refreshRate seconds, 60 by default.
	/// </summary>
	public virtual void Start (){


		//инициализация AdBannerObserver
		AdBannerObserver.Initialize (publisherId, testDevice, refreshRate);
	}
}
