#pragma warning disable 1591

namespace EvleZo
{
	public partial class Resource
	{

		public class Id
		{
			
			// aapt resource value: 0x7f090001
			public const int accionesSetting = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int action0 = 2131296258;
			
			// aapt resource value: 0x7f09001d
			public const int actions = 2131296285;
			
			// aapt resource value: 0x7f09013e
			public const int action_aceptar = 2131296574;
			
			// aapt resource value: 0x7f090003
			public const int action_agregar_observacion = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int action_agregar_producto_por_categoria = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int action_agregar_producto_por_lista = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int action_agregar_producto_por_marca = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int action_agregar_producto_por_usuario = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int action_anular_pedido = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int action_bar = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int action_bar_activity_content = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int action_bar_container = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int action_bar_root = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int action_bar_spinner = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int action_bar_subtitle = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int action_bar_title = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int action_container = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int action_context_bar = 2131296273;
			
			// aapt resource value: 0x7f09013f
			public const int action_descartar = 2131296575;
			
			// aapt resource value: 0x7f090012
			public const int action_divider = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int action_enviar_pedido = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int action_image = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int action_menu_divider = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int action_menu_presenter = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int action_mode_bar = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int action_mode_bar_stub = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int action_mode_close_button = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int action_search = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int action_text = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int action_ver_datos_cliente = 2131296284;
			
			// aapt resource value: 0x7f09001e
			public const int activity_chooser_view_content = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int add = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int alertTitle = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int all = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int always = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int auto = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int beginning = 2131296292;
			
			// aapt resource value: 0x7f090140
			public const int borrarDatosButton = 2131296576;
			
			// aapt resource value: 0x7f090025
			public const int botonlogin = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int bottom = 2131296294;
			
			// aapt resource value: 0x7f090141
			public const int btAddControlStockTerminadoOrdenPedido = 2131296577;
			
			// aapt resource value: 0x7f090142
			public const int btn_done = 2131296578;
			
			// aapt resource value: 0x7f090027
			public const int buttonBorrarDatosSettings = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int buttonPanel = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int buttonProbarConexionSettings = 2131296297;
			
			// aapt resource value: 0x7f09002a
			public const int buttonSincronizarDatosSettings = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public const int cancel_action = 2131296299;
			
			// aapt resource value: 0x7f090143
			public const int cantidadProductos = 2131296579;
			
			// aapt resource value: 0x7f090144
			public const int cantidadRequest = 2131296580;
			
			// aapt resource value: 0x7f09002c
			public const int center = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int center_horizontal = 2131296301;
			
			// aapt resource value: 0x7f09002e
			public const int center_vertical = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int checkbox = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int chronometer = 2131296304;
			
			// aapt resource value: 0x7f090031
			public const int clip_horizontal = 2131296305;
			
			// aapt resource value: 0x7f090032
			public const int clip_vertical = 2131296306;
			
			// aapt resource value: 0x7f090145
			public const int cl_direccion_input = 2131296581;
			
			// aapt resource value: 0x7f090146
			public const int cl_doc_input = 2131296582;
			
			// aapt resource value: 0x7f090147
			public const int cl_nombre_input = 2131296583;
			
			// aapt resource value: 0x7f090148
			public const int cl_numero_input = 2131296584;
			
			// aapt resource value: 0x7f090149
			public const int cl_tel_input = 2131296585;
			
			// aapt resource value: 0x7f090033
			public const int collapseActionView = 2131296307;
			
			// aapt resource value: 0x7f09014a
			public const int configFragment = 2131296586;
			
			// aapt resource value: 0x7f090034
			public const int container = 2131296308;
			
			// aapt resource value: 0x7f090035
			public const int contenedorCamposLogin = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int contenedordefragments = 2131296310;
			
			// aapt resource value: 0x7f09014b
			public const int contenido1 = 2131296587;
			
			// aapt resource value: 0x7f090000
			public const int ContenidoOcultableItemProductoPedido = 2131296256;
			
			// aapt resource value: 0x7f09014c
			public const int contenidoOcultableItemProductoPedido = 2131296588;
			
			// aapt resource value: 0x7f090037
			public const int contentPanel = 2131296311;
			
			// aapt resource value: 0x7f090038
			public const int coordinator = 2131296312;
			
			// aapt resource value: 0x7f090039
			public const int custom = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public const int customPanel = 2131296314;
			
			// aapt resource value: 0x7f09003b
			public const int decor_content_parent = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public const int default_activity_button = 2131296316;
			
			// aapt resource value: 0x7f09003d
			public const int design_bottom_sheet = 2131296317;
			
			// aapt resource value: 0x7f09003e
			public const int design_menu_item_action_area = 2131296318;
			
			// aapt resource value: 0x7f09003f
			public const int design_menu_item_action_area_stub = 2131296319;
			
			// aapt resource value: 0x7f090040
			public const int design_menu_item_text = 2131296320;
			
			// aapt resource value: 0x7f090041
			public const int design_navigation_view = 2131296321;
			
			// aapt resource value: 0x7f090042
			public const int disableHome = 2131296322;
			
			// aapt resource value: 0x7f090043
			public const int editTextCantidadProductos = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int editTextCantidadRequest = 2131296324;
			
			// aapt resource value: 0x7f090045
			public const int editTextDecimal = 2131296325;
			
			// aapt resource value: 0x7f090046
			public const int editTextDireccion = 2131296326;
			
			// aapt resource value: 0x7f090047
			public const int editTextDocumento = 2131296327;
			
			// aapt resource value: 0x7f090048
			public const int editTextFechaEntrega = 2131296328;
			
			// aapt resource value: 0x7f090049
			public const int editTextNombre = 2131296329;
			
			// aapt resource value: 0x7f09004a
			public const int editTextNumero = 2131296330;
			
			// aapt resource value: 0x7f09004b
			public const int editTextObservaciones = 2131296331;
			
			// aapt resource value: 0x7f09004c
			public const int editTextPassSetings = 2131296332;
			
			// aapt resource value: 0x7f09004d
			public const int editTextTelefono = 2131296333;
			
			// aapt resource value: 0x7f09004e
			public const int editTextURLSettings = 2131296334;
			
			// aapt resource value: 0x7f09004f
			public const int editTextUsuarioSettings = 2131296335;
			
			// aapt resource value: 0x7f090050
			public const int edit_query = 2131296336;
			
			// aapt resource value: 0x7f090051
			public const int edit_toolbar = 2131296337;
			
			// aapt resource value: 0x7f090052
			public const int end = 2131296338;
			
			// aapt resource value: 0x7f090053
			public const int end_padder = 2131296339;
			
			// aapt resource value: 0x7f090054
			public const int enterAlways = 2131296340;
			
			// aapt resource value: 0x7f090055
			public const int enterAlwaysCollapsed = 2131296341;
			
			// aapt resource value: 0x7f090056
			public const int exitUntilCollapsed = 2131296342;
			
			// aapt resource value: 0x7f090058
			public const int expanded_menu = 2131296344;
			
			// aapt resource value: 0x7f090057
			public const int expand_activities_button = 2131296343;
			
			// aapt resource value: 0x7f090059
			public const int fill = 2131296345;
			
			// aapt resource value: 0x7f09005a
			public const int fill_horizontal = 2131296346;
			
			// aapt resource value: 0x7f09005b
			public const int fill_vertical = 2131296347;
			
			// aapt resource value: 0x7f09005c
			public const int @fixed = 2131296348;
			
			// aapt resource value: 0x7f09014d
			public const int fondo1 = 2131296589;
			
			// aapt resource value: 0x7f09005d
			public const int frameLayout1 = 2131296349;
			
			// aapt resource value: 0x7f09005e
			public const int frameLayout3 = 2131296350;
			
			// aapt resource value: 0x7f09005f
			public const int frameLayoutDecimal = 2131296351;
			
			// aapt resource value: 0x7f090060
			public const int frameLayoutDoneButton = 2131296352;
			
			// aapt resource value: 0x7f09014e
			public const int frameLayoutDoneDecimal = 2131296590;
			
			// aapt resource value: 0x7f09014f
			public const int hashTag = 2131296591;
			
			// aapt resource value: 0x7f090061
			public const int home = 2131296353;
			
			// aapt resource value: 0x7f090062
			public const int homeAsUp = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int icon = 2131296355;
			
			// aapt resource value: 0x7f090064
			public const int icon_group = 2131296356;
			
			// aapt resource value: 0x7f090065
			public const int ifRoom = 2131296357;
			
			// aapt resource value: 0x7f090066
			public const int image = 2131296358;
			
			// aapt resource value: 0x7f090150
			public const int imageButtonAdd = 2131296592;
			
			// aapt resource value: 0x7f090067
			public const int imageButtonAddByClientInfoCrearPedido = 2131296359;
			
			// aapt resource value: 0x7f090068
			public const int imageButtonAddInfoCrearPedido = 2131296360;
			
			// aapt resource value: 0x7f090069
			public const int imageButtonAddNoteInfoCrearPedido = 2131296361;
			
			// aapt resource value: 0x7f09006a
			public const int imageButtonAddultimosPedidosFragment = 2131296362;
			
			// aapt resource value: 0x7f090151
			public const int imageButtonClient = 2131296593;
			
			// aapt resource value: 0x7f090152
			public const int imageButtonDelete = 2131296594;
			
			// aapt resource value: 0x7f09006b
			public const int imageButtonDeleteInfoCrearPedido = 2131296363;
			
			// aapt resource value: 0x7f090153
			public const int imageButtonDone = 2131296595;
			
			// aapt resource value: 0x7f09006c
			public const int imageButtonDoneInfoCrearPedido = 2131296364;
			
			// aapt resource value: 0x7f09006d
			public const int imageButtonDoneListaProductos = 2131296365;
			
			// aapt resource value: 0x7f09006e
			public const int imageButtonDoneListaProductosCrearPedido = 2131296366;
			
			// aapt resource value: 0x7f09006f
			public const int imageButtonDoneObservaciones = 2131296367;
			
			// aapt resource value: 0x7f090070
			public const int imageButtonDoneSettings = 2131296368;
			
			// aapt resource value: 0x7f090154
			public const int imageButtonNote = 2131296596;
			
			// aapt resource value: 0x7f090071
			public const int imageButtonSendInfoCrearPedido = 2131296369;
			
			// aapt resource value: 0x7f090155
			public const int imageButtonSendPedido = 2131296597;
			
			// aapt resource value: 0x7f090072
			public const int imageView1 = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int imageViewLoginScreen = 2131296371;
			
			// aapt resource value: 0x7f090074
			public const int info = 2131296372;
			
			// aapt resource value: 0x7f090075
			public const int item_touch_helper_previous_elevation = 2131296373;
			
			// aapt resource value: 0x7f090076
			public const int labeltotal = 2131296374;
			
			// aapt resource value: 0x7f090156
			public const int label_crear_pedido_cliente_detalle_pedido = 2131296598;
			
			// aapt resource value: 0x7f090157
			public const int label_total_info_crear_pedido = 2131296599;
			
			// aapt resource value: 0x7f090077
			public const int largeLabel = 2131296375;
			
			// aapt resource value: 0x7f090078
			public const int left = 2131296376;
			
			// aapt resource value: 0x7f090158
			public const int left_back_action_bar = 2131296600;
			
			// aapt resource value: 0x7f090079
			public const int line1 = 2131296377;
			
			// aapt resource value: 0x7f09007a
			public const int line3 = 2131296378;
			
			// aapt resource value: 0x7f09007b
			public const int linearLayout1 = 2131296379;
			
			// aapt resource value: 0x7f09007c
			public const int linearLayout2 = 2131296380;
			
			// aapt resource value: 0x7f09007d
			public const int linearLayout3 = 2131296381;
			
			// aapt resource value: 0x7f09007e
			public const int linearLayout4 = 2131296382;
			
			// aapt resource value: 0x7f09007f
			public const int linearLayout5 = 2131296383;
			
			// aapt resource value: 0x7f090080
			public const int linearLayout6 = 2131296384;
			
			// aapt resource value: 0x7f090081
			public const int linearLayoutContainerHeaderInfoCrearPedido = 2131296385;
			
			// aapt resource value: 0x7f090082
			public const int linearLayoutContainerProductoPedido = 2131296386;
			
			// aapt resource value: 0x7f090083
			public const int linearLayoutFondoListaProductos = 2131296387;
			
			// aapt resource value: 0x7f090159
			public const int linearLayoutListaCategoriasVacia = 2131296601;
			
			// aapt resource value: 0x7f090084
			public const int linearLayoutListaClientesVacia = 2131296388;
			
			// aapt resource value: 0x7f090085
			public const int linearLayoutListaMarcasVacia = 2131296389;
			
			// aapt resource value: 0x7f09015a
			public const int linearLayoutListaPedidosVacia = 2131296602;
			
			// aapt resource value: 0x7f090086
			public const int linearLayoutListaProductosVacia = 2131296390;
			
			// aapt resource value: 0x7f090087
			public const int linearLayoutListaUltimosPedidosVacia = 2131296391;
			
			// aapt resource value: 0x7f090088
			public const int linearLayoutMostrarPreciosContainer = 2131296392;
			
			// aapt resource value: 0x7f09015b
			public const int LinearLayout_container_header_info_crear_pedido = 2131296603;
			
			// aapt resource value: 0x7f09015c
			public const int linearLayout_tipo_cambio_header_info_crear_pedido = 2131296604;
			
			// aapt resource value: 0x7f09008f
			public const int listaUltimosPedidos = 2131296399;
			
			// aapt resource value: 0x7f090089
			public const int listMode = 2131296393;
			
			// aapt resource value: 0x7f09015d
			public const int listViewListaCategorias = 2131296605;
			
			// aapt resource value: 0x7f09008a
			public const int listViewListaClientes = 2131296394;
			
			// aapt resource value: 0x7f09008b
			public const int listViewListaMarcas = 2131296395;
			
			// aapt resource value: 0x7f09008c
			public const int listViewListaProductosFragment = 2131296396;
			
			// aapt resource value: 0x7f09008d
			public const int listViewProductosInfoCrearPedidos = 2131296397;
			
			// aapt resource value: 0x7f09015e
			public const int ListView_fragment_info_crear_pedido = 2131296606;
			
			// aapt resource value: 0x7f09008e
			public const int list_item = 2131296398;
			
			// aapt resource value: 0x7f09015f
			public const int loginButton = 2131296607;
			
			// aapt resource value: 0x7f090160
			public const int logo_img = 2131296608;
			
			// aapt resource value: 0x7f090161
			public const int lwListaPedidos = 2131296609;
			
			// aapt resource value: 0x7f090090
			public const int masked = 2131296400;
			
			// aapt resource value: 0x7f090091
			public const int media_actions = 2131296401;
			
			// aapt resource value: 0x7f090092
			public const int menu_logout = 2131296402;
			
			// aapt resource value: 0x7f090093
			public const int menu_offline = 2131296403;
			
			// aapt resource value: 0x7f090094
			public const int menu_online = 2131296404;
			
			// aapt resource value: 0x7f090095
			public const int menu_settings = 2131296405;
			
			// aapt resource value: 0x7f090096
			public const int menu_sync_listas = 2131296406;
			
			// aapt resource value: 0x7f090097
			public const int menu_sync_pedidos = 2131296407;
			
			// aapt resource value: 0x7f090098
			public const int middle = 2131296408;
			
			// aapt resource value: 0x7f090099
			public const int mini = 2131296409;
			
			// aapt resource value: 0x7f090162
			public const int modoOnlineTextView = 2131296610;
			
			// aapt resource value: 0x7f090163
			public const int modoSpinner = 2131296611;
			
			// aapt resource value: 0x7f09009a
			public const int moreOptionsMenu = 2131296410;
			
			// aapt resource value: 0x7f09009b
			public const int moreOptionsMenuUltimosPedidos = 2131296411;
			
			// aapt resource value: 0x7f090164
			public const int mostrarPreciosSpinner = 2131296612;
			
			// aapt resource value: 0x7f09009c
			public const int mr_art = 2131296412;
			
			// aapt resource value: 0x7f09009d
			public const int mr_chooser_list = 2131296413;
			
			// aapt resource value: 0x7f09009e
			public const int mr_chooser_route_desc = 2131296414;
			
			// aapt resource value: 0x7f09009f
			public const int mr_chooser_route_icon = 2131296415;
			
			// aapt resource value: 0x7f0900a0
			public const int mr_chooser_route_name = 2131296416;
			
			// aapt resource value: 0x7f0900a1
			public const int mr_chooser_title = 2131296417;
			
			// aapt resource value: 0x7f0900a2
			public const int mr_close = 2131296418;
			
			// aapt resource value: 0x7f0900a3
			public const int mr_control_divider = 2131296419;
			
			// aapt resource value: 0x7f0900a4
			public const int mr_control_playback_ctrl = 2131296420;
			
			// aapt resource value: 0x7f0900a5
			public const int mr_control_subtitle = 2131296421;
			
			// aapt resource value: 0x7f0900a6
			public const int mr_control_title = 2131296422;
			
			// aapt resource value: 0x7f0900a7
			public const int mr_control_title_container = 2131296423;
			
			// aapt resource value: 0x7f0900a8
			public const int mr_custom_control = 2131296424;
			
			// aapt resource value: 0x7f0900a9
			public const int mr_default_control = 2131296425;
			
			// aapt resource value: 0x7f0900aa
			public const int mr_dialog_area = 2131296426;
			
			// aapt resource value: 0x7f0900ab
			public const int mr_expandable_area = 2131296427;
			
			// aapt resource value: 0x7f0900ac
			public const int mr_group_expand_collapse = 2131296428;
			
			// aapt resource value: 0x7f0900ad
			public const int mr_media_main_control = 2131296429;
			
			// aapt resource value: 0x7f0900ae
			public const int mr_name = 2131296430;
			
			// aapt resource value: 0x7f0900af
			public const int mr_playback_control = 2131296431;
			
			// aapt resource value: 0x7f0900b0
			public const int mr_title_bar = 2131296432;
			
			// aapt resource value: 0x7f0900b1
			public const int mr_volume_control = 2131296433;
			
			// aapt resource value: 0x7f0900b2
			public const int mr_volume_group_list = 2131296434;
			
			// aapt resource value: 0x7f0900b3
			public const int mr_volume_item_icon = 2131296435;
			
			// aapt resource value: 0x7f0900b4
			public const int mr_volume_slider = 2131296436;
			
			// aapt resource value: 0x7f0900b5
			public const int multiply = 2131296437;
			
			// aapt resource value: 0x7f0900b6
			public const int navigation_header_container = 2131296438;
			
			// aapt resource value: 0x7f0900b7
			public const int never = 2131296439;
			
			// aapt resource value: 0x7f0900b8
			public const int none = 2131296440;
			
			// aapt resource value: 0x7f0900b9
			public const int normal = 2131296441;
			
			// aapt resource value: 0x7f0900ba
			public const int notification_background = 2131296442;
			
			// aapt resource value: 0x7f0900bb
			public const int notification_main_column = 2131296443;
			
			// aapt resource value: 0x7f0900bc
			public const int notification_main_column_container = 2131296444;
			
			// aapt resource value: 0x7f0900bd
			public const int numberPickerCantidadProducto = 2131296445;
			
			// aapt resource value: 0x7f0900be
			public const int parallax = 2131296446;
			
			// aapt resource value: 0x7f0900bf
			public const int parentPanel = 2131296447;
			
			// aapt resource value: 0x7f090165
			public const int pass = 2131296613;
			
			// aapt resource value: 0x7f090166
			public const int passwordEditText = 2131296614;
			
			// aapt resource value: 0x7f0900c0
			public const int passwordlogin = 2131296448;
			
			// aapt resource value: 0x7f0900c1
			public const int pin = 2131296449;
			
			// aapt resource value: 0x7f090167
			public const int probarConexionButton = 2131296615;
			
			// aapt resource value: 0x7f0900c2
			public const int progress_circular = 2131296450;
			
			// aapt resource value: 0x7f0900c3
			public const int progress_horizontal = 2131296451;
			
			// aapt resource value: 0x7f0900c4
			public const int radio = 2131296452;
			
			// aapt resource value: 0x7f0900c5
			public const int refresher = 2131296453;
			
			// aapt resource value: 0x7f090168
			public const int resetUbication = 2131296616;
			
			// aapt resource value: 0x7f0900c6
			public const int right = 2131296454;
			
			// aapt resource value: 0x7f0900c7
			public const int right_icon = 2131296455;
			
			// aapt resource value: 0x7f0900c8
			public const int right_side = 2131296456;
			
			// aapt resource value: 0x7f090169
			public const int rvMarcas = 2131296617;
			
			// aapt resource value: 0x7f0900c9
			public const int screen = 2131296457;
			
			// aapt resource value: 0x7f0900ca
			public const int scroll = 2131296458;
			
			// aapt resource value: 0x7f0900d0
			public const int scrollable = 2131296464;
			
			// aapt resource value: 0x7f0900cb
			public const int scrollIndicatorDown = 2131296459;
			
			// aapt resource value: 0x7f0900cc
			public const int scrollIndicatorUp = 2131296460;
			
			// aapt resource value: 0x7f0900cd
			public const int scrollView = 2131296461;
			
			// aapt resource value: 0x7f0900ce
			public const int scrollView1 = 2131296462;
			
			// aapt resource value: 0x7f0900cf
			public const int scrollView2 = 2131296463;
			
			// aapt resource value: 0x7f09016a
			public const int search = 2131296618;
			
			// aapt resource value: 0x7f0900d1
			public const int search_badge = 2131296465;
			
			// aapt resource value: 0x7f0900d2
			public const int search_bar = 2131296466;
			
			// aapt resource value: 0x7f0900d3
			public const int search_button = 2131296467;
			
			// aapt resource value: 0x7f0900d4
			public const int search_close_btn = 2131296468;
			
			// aapt resource value: 0x7f0900d5
			public const int search_edit_frame = 2131296469;
			
			// aapt resource value: 0x7f0900d6
			public const int search_go_btn = 2131296470;
			
			// aapt resource value: 0x7f0900d7
			public const int search_mag_icon = 2131296471;
			
			// aapt resource value: 0x7f0900d8
			public const int search_plate = 2131296472;
			
			// aapt resource value: 0x7f0900d9
			public const int search_src_text = 2131296473;
			
			// aapt resource value: 0x7f0900da
			public const int search_voice_btn = 2131296474;
			
			// aapt resource value: 0x7f0900db
			public const int select_dialog_listview = 2131296475;
			
			// aapt resource value: 0x7f0900dc
			public const int shortcut = 2131296476;
			
			// aapt resource value: 0x7f0900dd
			public const int showCustom = 2131296477;
			
			// aapt resource value: 0x7f0900de
			public const int showHome = 2131296478;
			
			// aapt resource value: 0x7f0900df
			public const int showTitle = 2131296479;
			
			// aapt resource value: 0x7f09016b
			public const int Sincronizar = 2131296619;
			
			// aapt resource value: 0x7f09016c
			public const int sincronizarDatosButton = 2131296620;
			
			// aapt resource value: 0x7f0900e0
			public const int smallLabel = 2131296480;
			
			// aapt resource value: 0x7f0900e1
			public const int snackbar_action = 2131296481;
			
			// aapt resource value: 0x7f0900e2
			public const int snackbar_text = 2131296482;
			
			// aapt resource value: 0x7f0900e3
			public const int snap = 2131296483;
			
			// aapt resource value: 0x7f0900e4
			public const int spacer = 2131296484;
			
			// aapt resource value: 0x7f0900e5
			public const int spinnerModoSettings = 2131296485;
			
			// aapt resource value: 0x7f0900e6
			public const int spinnerMostrarPreciosSettings = 2131296486;
			
			// aapt resource value: 0x7f0900e7
			public const int spinnerPtoVenta = 2131296487;
			
			// aapt resource value: 0x7f0900e8
			public const int spinnerTiempoEsperaInactividadSettings = 2131296488;
			
			// aapt resource value: 0x7f0900e9
			public const int spinnerTiempoEsperaSincronizacionSettings = 2131296489;
			
			// aapt resource value: 0x7f0900ea
			public const int spinnerTipoAtajo = 2131296490;
			
			// aapt resource value: 0x7f0900eb
			public const int spinnerTipoCambioSettings = 2131296491;
			
			// aapt resource value: 0x7f0900ec
			public const int spinnerTipoModoOnline = 2131296492;
			
			// aapt resource value: 0x7f09016d
			public const int spinner_tipo_cambio_header_info_crear_pedido = 2131296621;
			
			// aapt resource value: 0x7f0900ed
			public const int split_action_bar = 2131296493;
			
			// aapt resource value: 0x7f09016e
			public const int spnPuntoVenta = 2131296622;
			
			// aapt resource value: 0x7f0900ee
			public const int src_atop = 2131296494;
			
			// aapt resource value: 0x7f0900ef
			public const int src_in = 2131296495;
			
			// aapt resource value: 0x7f0900f0
			public const int src_over = 2131296496;
			
			// aapt resource value: 0x7f0900f1
			public const int start = 2131296497;
			
			// aapt resource value: 0x7f0900f2
			public const int status_bar_latest_event_content = 2131296498;
			
			// aapt resource value: 0x7f0900f3
			public const int submenuarrow = 2131296499;
			
			// aapt resource value: 0x7f0900f4
			public const int submit_area = 2131296500;
			
			// aapt resource value: 0x7f09016f
			public const int swiperefresher = 2131296623;
			
			// aapt resource value: 0x7f0900f5
			public const int tabMode = 2131296501;
			
			// aapt resource value: 0x7f0900f6
			public const int text = 2131296502;
			
			// aapt resource value: 0x7f0900f7
			public const int text2 = 2131296503;
			
			// aapt resource value: 0x7f09012a
			public const int textinput_counter = 2131296554;
			
			// aapt resource value: 0x7f09012b
			public const int textinput_error = 2131296555;
			
			// aapt resource value: 0x7f090170
			public const int textOnSemaphore = 2131296624;
			
			// aapt resource value: 0x7f0900f8
			public const int textSpacerNoButtons = 2131296504;
			
			// aapt resource value: 0x7f0900f9
			public const int textSpacerNoTitle = 2131296505;
			
			// aapt resource value: 0x7f0900fa
			public const int textView1 = 2131296506;
			
			// aapt resource value: 0x7f0900fb
			public const int textView6 = 2131296507;
			
			// aapt resource value: 0x7f0900fc
			public const int textViewCantidadProductoPedido = 2131296508;
			
			// aapt resource value: 0x7f0900fd
			public const int textViewCantidadProductos = 2131296509;
			
			// aapt resource value: 0x7f0900fe
			public const int textViewCantidadRequest = 2131296510;
			
			// aapt resource value: 0x7f0900ff
			public const int textViewCreadorPedidoItemListaUltimosPedidos = 2131296511;
			
			// aapt resource value: 0x7f090100
			public const int textViewDocumentoListaClientes = 2131296512;
			
			// aapt resource value: 0x7f090101
			public const int textViewEstadoItemListaUltimosPedidos = 2131296513;
			
			// aapt resource value: 0x7f090102
			public const int textViewFechaInfoCrearPedido = 2131296514;
			
			// aapt resource value: 0x7f090103
			public const int textViewFechaPedidoItemListaUltimosPedidos = 2131296515;
			
			// aapt resource value: 0x7f090104
			public const int textViewHashTagItemProductoPedido = 2131296516;
			
			// aapt resource value: 0x7f090105
			public const int textViewHashTagUltimosPedidos = 2131296517;
			
			// aapt resource value: 0x7f090106
			public const int textViewHeaderCategoriaListaProductos = 2131296518;
			
			// aapt resource value: 0x7f090107
			public const int textViewIdProductoItemProductoPedido = 2131296519;
			
			// aapt resource value: 0x7f090171
			public const int textViewIdProductoItemProductoPedidoAdapterDTO = 2131296625;
			
			// aapt resource value: 0x7f090108
			public const int textViewModoSettings = 2131296520;
			
			// aapt resource value: 0x7f090109
			public const int textViewMostrarPreciosSettings = 2131296521;
			
			// aapt resource value: 0x7f09010a
			public const int textViewNoHayListaMarcas = 2131296522;
			
			// aapt resource value: 0x7f090172
			public const int textViewNombre = 2131296626;
			
			// aapt resource value: 0x7f090173
			public const int textViewNombreCategoria = 2131296627;
			
			// aapt resource value: 0x7f090174
			public const int textViewNombreCategoriaLista = 2131296628;
			
			// aapt resource value: 0x7f09010b
			public const int textViewNombreClienteInfoCrearPedido = 2131296523;
			
			// aapt resource value: 0x7f09010c
			public const int textViewNombreClienteItemListaUltimosPedidos = 2131296524;
			
			// aapt resource value: 0x7f09010d
			public const int textViewNombreListaClientes = 2131296525;
			
			// aapt resource value: 0x7f09010e
			public const int textViewNombreListaMarcas = 2131296526;
			
			// aapt resource value: 0x7f090175
			public const int textViewNombreProducto = 2131296629;
			
			// aapt resource value: 0x7f09010f
			public const int textViewNombreProductoItemLista = 2131296527;
			
			// aapt resource value: 0x7f090110
			public const int textViewNombreProductoItemProductoPedido = 2131296528;
			
			// aapt resource value: 0x7f090111
			public const int textViewNumeralListaProductos = 2131296529;
			
			// aapt resource value: 0x7f090112
			public const int textViewNumeroPedidoItemListaUltimosPedidos = 2131296530;
			
			// aapt resource value: 0x7f090113
			public const int textViewNumeroProductoItemLista = 2131296531;
			
			// aapt resource value: 0x7f090114
			public const int textViewPassSettings = 2131296532;
			
			// aapt resource value: 0x7f090115
			public const int textViewPrecioListaProductos = 2131296533;
			
			// aapt resource value: 0x7f090116
			public const int textViewPrecioTotalItemProductoPedido = 2131296534;
			
			// aapt resource value: 0x7f090117
			public const int textViewPrecioTotalItemProductoPedidoLabel = 2131296535;
			
			// aapt resource value: 0x7f090118
			public const int textViewPrecioUnitarioItemProductoPedido = 2131296536;
			
			// aapt resource value: 0x7f090119
			public const int textViewPrecioUnitarioItemProductoPedidoLabel = 2131296537;
			
			// aapt resource value: 0x7f09011a
			public const int textViewSeleccionarMarca = 2131296538;
			
			// aapt resource value: 0x7f09011b
			public const int textViewStockItemProductoPedido = 2131296539;
			
			// aapt resource value: 0x7f09011c
			public const int textViewStockLabel = 2131296540;
			
			// aapt resource value: 0x7f09011d
			public const int textViewTelefonoListaClientes = 2131296541;
			
			// aapt resource value: 0x7f09011e
			public const int textViewTiempoEsperaInactividadSettings = 2131296542;
			
			// aapt resource value: 0x7f09011f
			public const int textViewTiempoEsperaSincronizacionSettings = 2131296543;
			
			// aapt resource value: 0x7f090120
			public const int textViewTipoAtajo = 2131296544;
			
			// aapt resource value: 0x7f090121
			public const int textViewTipoCambioSettings = 2131296545;
			
			// aapt resource value: 0x7f090122
			public const int textViewTipoModoOnline = 2131296546;
			
			// aapt resource value: 0x7f090123
			public const int textViewTituloInfoCrearPedido = 2131296547;
			
			// aapt resource value: 0x7f090124
			public const int textViewTotalInfoCrearPedido = 2131296548;
			
			// aapt resource value: 0x7f090125
			public const int textViewTotalInfoCrearPedidoSimbolo = 2131296549;
			
			// aapt resource value: 0x7f090126
			public const int textViewURLSettings = 2131296550;
			
			// aapt resource value: 0x7f090127
			public const int textViewUsuarioSettings = 2131296551;
			
			// aapt resource value: 0x7f090128
			public const int textViewVersion = 2131296552;
			
			// aapt resource value: 0x7f090176
			public const int TextView_fecha_info_crear_pedido = 2131296630;
			
			// aapt resource value: 0x7f090177
			public const int TextView_info_crear_pedido_cliente = 2131296631;
			
			// aapt resource value: 0x7f090178
			public const int TextView_simbolo_info_crear_pedido = 2131296632;
			
			// aapt resource value: 0x7f090179
			public const int TextView_total_info_crear_pedido = 2131296633;
			
			// aapt resource value: 0x7f090129
			public const int text_input_password_toggle = 2131296553;
			
			// aapt resource value: 0x7f09017a
			public const int tiempoEsperaInactividadSpinner = 2131296634;
			
			// aapt resource value: 0x7f09017b
			public const int tiempoEsperaSincronizacionSpinner = 2131296635;
			
			// aapt resource value: 0x7f09012c
			public const int time = 2131296556;
			
			// aapt resource value: 0x7f09017c
			public const int tipoAtajoSpinner = 2131296636;
			
			// aapt resource value: 0x7f09017d
			public const int tipoAtajoTextView = 2131296637;
			
			// aapt resource value: 0x7f09017e
			public const int tipoCambioSpinner = 2131296638;
			
			// aapt resource value: 0x7f09017f
			public const int tipoModoOnlineSpinner = 2131296639;
			
			// aapt resource value: 0x7f090180
			public const int tipoModoOnlineTextView = 2131296640;
			
			// aapt resource value: 0x7f09012d
			public const int title = 2131296557;
			
			// aapt resource value: 0x7f09012e
			public const int titleDividerNoCustom = 2131296558;
			
			// aapt resource value: 0x7f09012f
			public const int title_template = 2131296559;
			
			// aapt resource value: 0x7f090181
			public const int tituloConexionAOdoo1 = 2131296641;
			
			// aapt resource value: 0x7f090182
			public const int tituloConexionAOdoo2 = 2131296642;
			
			// aapt resource value: 0x7f090183
			public const int toolbar = 2131296643;
			
			// aapt resource value: 0x7f090130
			public const int top = 2131296560;
			
			// aapt resource value: 0x7f090131
			public const int topPanel = 2131296561;
			
			// aapt resource value: 0x7f090132
			public const int touch_outside = 2131296562;
			
			// aapt resource value: 0x7f090133
			public const int transition_current_scene = 2131296563;
			
			// aapt resource value: 0x7f090134
			public const int transition_scene_layoutid_cache = 2131296564;
			
			// aapt resource value: 0x7f090184
			public const int tvDocumento = 2131296644;
			
			// aapt resource value: 0x7f090185
			public const int tvNombre = 2131296645;
			
			// aapt resource value: 0x7f090186
			public const int tvTelefono = 2131296646;
			
			// aapt resource value: 0x7f090135
			public const int up = 2131296565;
			
			// aapt resource value: 0x7f090187
			public const int url = 2131296647;
			
			// aapt resource value: 0x7f090136
			public const int useLogo = 2131296566;
			
			// aapt resource value: 0x7f090188
			public const int usernameEditText = 2131296648;
			
			// aapt resource value: 0x7f090137
			public const int usernamelogin = 2131296567;
			
			// aapt resource value: 0x7f090189
			public const int usuario = 2131296649;
			
			// aapt resource value: 0x7f090138
			public const int view1 = 2131296568;
			
			// aapt resource value: 0x7f090139
			public const int view_offset_helper = 2131296569;
			
			// aapt resource value: 0x7f09013a
			public const int visible = 2131296570;
			
			// aapt resource value: 0x7f09013b
			public const int volume_item_container = 2131296571;
			
			// aapt resource value: 0x7f09013c
			public const int withText = 2131296572;
			
			// aapt resource value: 0x7f09013d
			public const int wrap_content = 2131296573;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f0a0000
			public const int abc_config_activityDefaultDur = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int abc_config_activityShortDur = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int app_bar_elevation_anim_duration = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int bottom_sheet_slide_duration = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int cancel_button_image_alpha = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int design_snackbar_text_max_lines = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int hide_password_duration = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int show_password_duration = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int status_bar_notification_info_maxnum = 2131361803;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Interpolator
		{
			
			// aapt resource value: 0x7f0b0000
			public const int mr_fast_out_slow_in = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int mr_linear_out_slow_in = 2131427329;
			
			static Interpolator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f0c0000
			public const int abc_action_bar_title_item = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int abc_action_bar_up_container = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int abc_action_bar_view_list_nav_layout = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int abc_action_menu_item_layout = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int abc_action_menu_layout = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int abc_action_mode_bar = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int abc_action_mode_close_item_material = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int abc_activity_chooser_view = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int abc_activity_chooser_view_list_item = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int abc_alert_dialog_button_bar_material = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int abc_alert_dialog_material = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int abc_alert_dialog_title_material = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int abc_dialog_title_material = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int abc_expanded_menu_layout = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int abc_list_menu_item_checkbox = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int abc_list_menu_item_icon = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int abc_list_menu_item_layout = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int abc_list_menu_item_radio = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int abc_popup_menu_header_item_layout = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int abc_popup_menu_item_layout = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int abc_screen_content_include = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int abc_screen_simple = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int abc_screen_simple_overlay_action_mode = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int abc_screen_toolbar = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int abc_search_dropdown_item_icons_2line = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int abc_search_view = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int abc_select_dialog_material = 2131492890;
			
			// aapt resource value: 0x7f0c005a
			public const int activity_cliente = 2131492954;
			
			// aapt resource value: 0x7f0c005b
			public const int activity_configuracion = 2131492955;
			
			// aapt resource value: 0x7f0c005c
			public const int activity_login = 2131492956;
			
			// aapt resource value: 0x7f0c005d
			public const int adapter_simple_categoria = 2131492957;
			
			// aapt resource value: 0x7f0c005e
			public const int adapter_simple_productos = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int adapter_simple_ultimos_pedidos = 2131492959;
			
			// aapt resource value: 0x7f0c001b
			public const int ClienteActivity = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int design_bottom_navigation_item = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int design_bottom_sheet_dialog = 2131492893;
			
			// aapt resource value: 0x7f0c001e
			public const int design_layout_snackbar = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int design_layout_snackbar_include = 2131492895;
			
			// aapt resource value: 0x7f0c0020
			public const int design_layout_tab_icon = 2131492896;
			
			// aapt resource value: 0x7f0c0021
			public const int design_layout_tab_text = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int design_menu_item_action_area = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int design_navigation_item = 2131492899;
			
			// aapt resource value: 0x7f0c0024
			public const int design_navigation_item_header = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public const int design_navigation_item_separator = 2131492901;
			
			// aapt resource value: 0x7f0c0026
			public const int design_navigation_item_subheader = 2131492902;
			
			// aapt resource value: 0x7f0c0027
			public const int design_navigation_menu = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int design_navigation_menu_item = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int design_text_input_password_icon = 2131492905;
			
			// aapt resource value: 0x7f0c0060
			public const int fragment_crear_pedido_listar_productos = 2131492960;
			
			// aapt resource value: 0x7f0c0061
			public const int fragment_lista_productos = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int fragment_productos_header = 2131492962;
			
			// aapt resource value: 0x7f0c0063
			public const int fragment_ultimos_pedidos_layout = 2131492963;
			
			// aapt resource value: 0x7f0c002a
			public const int header_categoria_lista_producto = 2131492906;
			
			// aapt resource value: 0x7f0c002b
			public const int header_lista_clientes_fragment = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int header_lista_marcas = 2131492908;
			
			// aapt resource value: 0x7f0c002e
			public const int header_lista_productos = 2131492910;
			
			// aapt resource value: 0x7f0c002d
			public const int header_lista_producto_pedido_info_crear_pedido = 2131492909;
			
			// aapt resource value: 0x7f0c002f
			public const int header_ultimos_pedidos_fragment = 2131492911;
			
			// aapt resource value: 0x7f0c0030
			public const int InfoCrearPedidoFragment = 2131492912;
			
			// aapt resource value: 0x7f0c0064
			public const int info_layout_listview_encabezado_crear_pedido = 2131492964;
			
			// aapt resource value: 0x7f0c0065
			public const int ItemListaClientes = 2131492965;
			
			// aapt resource value: 0x7f0c0066
			public const int ItemListaMarcas = 2131492966;
			
			// aapt resource value: 0x7f0c0067
			public const int itemproductoPedido = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int item_lista_categoria = 2131492968;
			
			// aapt resource value: 0x7f0c0031
			public const int item_lista_cliente = 2131492913;
			
			// aapt resource value: 0x7f0c0032
			public const int item_lista_marca = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public const int item_lista_producto = 2131492915;
			
			// aapt resource value: 0x7f0c0034
			public const int item_lista_producto_pedido_info_crear_pedido = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public const int item_lista_ultimos_pedidos = 2131492917;
			
			// aapt resource value: 0x7f0c0069
			public const int layout_fragment_settings = 2131492969;
			
			// aapt resource value: 0x7f0c006a
			public const int ListaCategoriasFragment = 2131492970;
			
			// aapt resource value: 0x7f0c0036
			public const int ListaClientesFragment = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int ListaMarcasFragment = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int ListaProductosFragment = 2131492920;
			
			// aapt resource value: 0x7f0c006b
			public const int list_header_ultimos_pedidos_layout = 2131492971;
			
			// aapt resource value: 0x7f0c0039
			public const int LoginActivity = 2131492921;
			
			// aapt resource value: 0x7f0c003a
			public const int Main = 2131492922;
			
			// aapt resource value: 0x7f0c003b
			public const int mr_chooser_dialog = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int mr_chooser_list_item = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int mr_controller_material_dialog_b = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int mr_controller_volume_item = 2131492926;
			
			// aapt resource value: 0x7f0c003f
			public const int mr_playback_control = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int mr_volume_control = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int notification_action = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int notification_action_tombstone = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int notification_media_action = 2131492931;
			
			// aapt resource value: 0x7f0c0044
			public const int notification_media_cancel_action = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int notification_template_big_media = 2131492933;
			
			// aapt resource value: 0x7f0c0046
			public const int notification_template_big_media_custom = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public const int notification_template_big_media_narrow = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int notification_template_big_media_narrow_custom = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int notification_template_custom_big = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int notification_template_icon_group = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int notification_template_lines_media = 2131492939;
			
			// aapt resource value: 0x7f0c004c
			public const int notification_template_media = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int notification_template_media_custom = 2131492941;
			
			// aapt resource value: 0x7f0c004e
			public const int notification_template_part_chronometer = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public const int notification_template_part_time = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int ObservacionesActivity = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int select_dialog_item_material = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int select_dialog_multichoice_material = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int select_dialog_singlechoice_material = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int SetingsActivity = 2131492948;
			
			// aapt resource value: 0x7f0c0055
			public const int SettingsFragment = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int SplashActivity = 2131492950;
			
			// aapt resource value: 0x7f0c006c
			public const int splash_screen = 2131492972;
			
			// aapt resource value: 0x7f0c0057
			public const int support_simple_spinner_dropdown_item = 2131492951;
			
			// aapt resource value: 0x7f0c0058
			public const int UltimosPedidosFragment = 2131492952;
			
			// aapt resource value: 0x7f0c006d
			public const int wizard = 2131492973;
			
			// aapt resource value: 0x7f0c0059
			public const int wizard_main_layout = 2131492953;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Menu
		{
			
			// aapt resource value: 0x7f0d0001
			public const int productos_search_bar = 2131558401;
			
			// aapt resource value: 0x7f0d0000
			public const int top_menus = 2131558400;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f0e0002
			public const int abc_action_bar_home_description = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int abc_action_bar_home_description_format = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int abc_action_bar_home_subtitle_description_format = 2131623940;
			
			// aapt resource value: 0x7f0e0005
			public const int abc_action_bar_up_description = 2131623941;
			
			// aapt resource value: 0x7f0e0006
			public const int abc_action_menu_overflow_description = 2131623942;
			
			// aapt resource value: 0x7f0e0007
			public const int abc_action_mode_done = 2131623943;
			
			// aapt resource value: 0x7f0e0009
			public const int abc_activitychooserview_choose_application = 2131623945;
			
			// aapt resource value: 0x7f0e0008
			public const int abc_activity_chooser_view_see_all = 2131623944;
			
			// aapt resource value: 0x7f0e000a
			public const int abc_capital_off = 2131623946;
			
			// aapt resource value: 0x7f0e000b
			public const int abc_capital_on = 2131623947;
			
			// aapt resource value: 0x7f0e000c
			public const int abc_font_family_body_1_material = 2131623948;
			
			// aapt resource value: 0x7f0e000d
			public const int abc_font_family_body_2_material = 2131623949;
			
			// aapt resource value: 0x7f0e000e
			public const int abc_font_family_button_material = 2131623950;
			
			// aapt resource value: 0x7f0e000f
			public const int abc_font_family_caption_material = 2131623951;
			
			// aapt resource value: 0x7f0e0010
			public const int abc_font_family_display_1_material = 2131623952;
			
			// aapt resource value: 0x7f0e0011
			public const int abc_font_family_display_2_material = 2131623953;
			
			// aapt resource value: 0x7f0e0012
			public const int abc_font_family_display_3_material = 2131623954;
			
			// aapt resource value: 0x7f0e0013
			public const int abc_font_family_display_4_material = 2131623955;
			
			// aapt resource value: 0x7f0e0014
			public const int abc_font_family_headline_material = 2131623956;
			
			// aapt resource value: 0x7f0e0015
			public const int abc_font_family_menu_material = 2131623957;
			
			// aapt resource value: 0x7f0e0016
			public const int abc_font_family_subhead_material = 2131623958;
			
			// aapt resource value: 0x7f0e0017
			public const int abc_font_family_title_material = 2131623959;
			
			// aapt resource value: 0x7f0e0019
			public const int abc_searchview_description_clear = 2131623961;
			
			// aapt resource value: 0x7f0e001a
			public const int abc_searchview_description_query = 2131623962;
			
			// aapt resource value: 0x7f0e001b
			public const int abc_searchview_description_search = 2131623963;
			
			// aapt resource value: 0x7f0e001c
			public const int abc_searchview_description_submit = 2131623964;
			
			// aapt resource value: 0x7f0e001d
			public const int abc_searchview_description_voice = 2131623965;
			
			// aapt resource value: 0x7f0e0018
			public const int abc_search_hint = 2131623960;
			
			// aapt resource value: 0x7f0e001e
			public const int abc_shareactionprovider_share_with = 2131623966;
			
			// aapt resource value: 0x7f0e001f
			public const int abc_shareactionprovider_share_with_application = 2131623967;
			
			// aapt resource value: 0x7f0e0020
			public const int abc_toolbar_collapse_description = 2131623968;
			
			// aapt resource value: 0x7f0e0021
			public const int appbar_scrolling_view_behavior = 2131623969;
			
			// aapt resource value: 0x7f0e0000
			public const int ApplicationName = 2131623936;
			
			// aapt resource value: 0x7f0e0022
			public const int bottom_sheet_behavior = 2131623970;
			
			// aapt resource value: 0x7f0e0023
			public const int character_counter_pattern = 2131623971;
			
			// aapt resource value: 0x7f0e0001
			public const int Hello = 2131623937;
			
			// aapt resource value: 0x7f0e0024
			public const int modo_titulo = 2131623972;
			
			// aapt resource value: 0x7f0e0025
			public const int mr_button_content_description = 2131623973;
			
			// aapt resource value: 0x7f0e0026
			public const int mr_cast_button_connected = 2131623974;
			
			// aapt resource value: 0x7f0e0027
			public const int mr_cast_button_connecting = 2131623975;
			
			// aapt resource value: 0x7f0e0028
			public const int mr_cast_button_disconnected = 2131623976;
			
			// aapt resource value: 0x7f0e0029
			public const int mr_chooser_searching = 2131623977;
			
			// aapt resource value: 0x7f0e002a
			public const int mr_chooser_title = 2131623978;
			
			// aapt resource value: 0x7f0e002b
			public const int mr_controller_album_art = 2131623979;
			
			// aapt resource value: 0x7f0e002c
			public const int mr_controller_casting_screen = 2131623980;
			
			// aapt resource value: 0x7f0e002d
			public const int mr_controller_close_description = 2131623981;
			
			// aapt resource value: 0x7f0e002e
			public const int mr_controller_collapse_group = 2131623982;
			
			// aapt resource value: 0x7f0e002f
			public const int mr_controller_disconnect = 2131623983;
			
			// aapt resource value: 0x7f0e0030
			public const int mr_controller_expand_group = 2131623984;
			
			// aapt resource value: 0x7f0e0031
			public const int mr_controller_no_info_available = 2131623985;
			
			// aapt resource value: 0x7f0e0032
			public const int mr_controller_no_media_selected = 2131623986;
			
			// aapt resource value: 0x7f0e0033
			public const int mr_controller_pause = 2131623987;
			
			// aapt resource value: 0x7f0e0034
			public const int mr_controller_play = 2131623988;
			
			// aapt resource value: 0x7f0e0035
			public const int mr_controller_stop = 2131623989;
			
			// aapt resource value: 0x7f0e0036
			public const int mr_controller_stop_casting = 2131623990;
			
			// aapt resource value: 0x7f0e0037
			public const int mr_controller_volume_slider = 2131623991;
			
			// aapt resource value: 0x7f0e0038
			public const int mr_system_route_name = 2131623992;
			
			// aapt resource value: 0x7f0e0039
			public const int mr_user_route_category_name = 2131623993;
			
			// aapt resource value: 0x7f0e003a
			public const int password_toggle_content_description = 2131623994;
			
			// aapt resource value: 0x7f0e003b
			public const int path_password_eye = 2131623995;
			
			// aapt resource value: 0x7f0e003c
			public const int path_password_eye_mask_strike_through = 2131623996;
			
			// aapt resource value: 0x7f0e003d
			public const int path_password_eye_mask_visible = 2131623997;
			
			// aapt resource value: 0x7f0e003e
			public const int path_password_strike_through = 2131623998;
			
			// aapt resource value: 0x7f0e003f
			public const int search_menu_title = 2131623999;
			
			// aapt resource value: 0x7f0e0040
			public const int status_bar_notification_info_overflow = 2131624000;
			
			// aapt resource value: 0x7f0e0041
			public const int tipo_descuento_titulo = 2131624001;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
