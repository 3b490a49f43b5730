#!/usr/bin/env bash
# Tests of the installer's jobs: each copies the built exe into a fresh folder under an address name, runs it with mono
# in Xvfb against the stand-in server of stubs/, and clicks as its user does. Use: bash tests/testes.sh
set -u
raiz=$(cd "$(dirname "$0")/.." && pwd)
if [ -z "${TESTES_XVFB:-}" ]; then
	dotnet build "$raiz/src" -nologo -v q || exit 1
	TESTES_XVFB=1 exec xvfb-run -a -s "-screen 0 1024x768x24 -noreset" bash "$0"
fi
unset XDG_DATA_HOME XDG_CONFIG_HOME
binario="$raiz/src/bin/Debug/net48"
temp=$(mktemp -d)
porta=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
servidor="$raiz/stubs/servidor/neutron/instalar/ndesktop"
endereco="NeutronDesktop.http#127.0.0.1#$porta.exe"
instalacao="FENLEREN Imagem e Informação/Neutron Desktop"
formulario='^::: Instalar Neutron Desktop :::$'
bash "$raiz/stubs/servidor.sh" "$porta" > "$temp/servidor.log" 2>&1 &
pidServidor=$!
trap '[ $BASHPID = $$ ] || exit; kill $pidServidor; pkill -f "^mono .*NeutronDesktop"; rm -rf "$temp"' EXIT
for i in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$porta") 2>/dev/null && break; sleep 0.3; done

pedidos() { grep -c "GET " "$temp/servidor.log"; }

# Copia o exe para uma pasta nova com o nome dado e o executa lá
iniciar() {
	pasta="$temp/$1"
	mkdir -p "$pasta"
	cp "$binario"/*.dll "$pasta/"
	cp "$binario/Neutron.Desktop.Instalar.exe" "$pasta/$2"
	(cd "$pasta" && HOME="$pasta" PATH="$raiz/stubs:$PATH" exec mono "$2" > "$pasta/saida.log" 2>&1) &
	pid=$!
}

esperarJanela() {
	for i in $(seq 60); do
		janela=$(xdotool search --name "$1" 2> /dev/null | head -1)
		[ -n "$janela" ] && return 0
		kill -0 $pid 2> /dev/null || return 1
		sleep 0.5
	done
	return 1
}

# Clica no ponto (x, y) do formulário, em coordenadas do Designer, escalado ao tamanho real da janela
clicar() {
	esperarJanela "$formulario" || return 1
	eval "$(xdotool getwindowgeometry --shell "$janela")"
	xdotool mousemove --window "$janela" $(($1 * WIDTH / 296)) $(($2 * HEIGHT / 396))
	sleep 0.3
	xdotool click 1
	sleep 0.3
}

# Confirma a próxima caixa de mensagem
confirmar() {
	esperarJanela '^Instalar Neutron Desktop$' || return 1
	xdotool windowfocus --sync "$janela"
	sleep 0.3
	xdotool key Return
	sleep 0.5
}

terminou() {
	for i in $(seq 40); do kill -0 $pid 2> /dev/null || { wait $pid; return; }; sleep 0.5; done
	kill $pid; return 1
}

encerrar() { kill $pid 2> /dev/null; wait $pid 2> /dev/null; true; }

valor() { grep -A1 "name=\"$2\"" "$pasta/$instalacao/$1" | sed -n 's|.*<value>\(.*\)</value>|\1|p'; }

confs() {
	for arquivo in "Neutron Desktop.exe.config" "Neutron.Desktop.Service.exe.config"; do
		[ "$(valor "$arquivo" porta)" = 50000 ] && [ "$(valor "$arquivo" n_imprimir)" = "$1" ] || return 1
	done
}

logos() { [ -f "$pasta/$instalacao/Icones/logo-cliente.png" ] && [ -f "$pasta/$instalacao/Icones/logo-cliente.jpg" ]; }

instalar() { clicar 148 369 && confirmar && terminou; }

teste_inicio() {
	local antes=$(pedidos)
	iniciar inicio "NeutronDesktop.exe"
	confirmar && confirmar && terminou && [ "$(pedidos)" = "$antes" ] || return 1
	iniciar inicio2 "NeutronDesktop.http#127.0.0.1#$porta (2).exe"
	esperarJanela "$formulario"
	encerrar
	[ "$(pedidos)" -gt "$antes" ]
}

# ConfInstalarDesktop.xml de stubs/: AutoSystem 1 (marcada), Mérito 0 (oculta: o clique não a alcança), Nevoeiro 2 (visível, desmarcada: o clique a marca)
teste_opcoes() {
	iniciar opcoes "$endereco"
	clicar 74 97 && clicar 74 120 && instalar || return 1
	[ "$(valor "Neutron Desktop.exe.config" n_autosystem)" = True ] && [ "$(valor "Neutron Desktop.exe.config" n_merito)" = False ] &&
		[ "$(valor "Neutron Desktop.exe.config" n_nevoeiro)" = True ]
}

teste_certificado() {
	local der="$temp/cert.der"
	rm -rf /usr/share/.mono/certs/TrustedPublisher /usr/share/.mono/certs/AuthRoot
	openssl pkcs12 -in "$servidor/dorlevik_assinarcodigo.pfx" -nokeys -passin pass:CERTIFICATE_PASSWORD_PLACEHOLDER | openssl x509 -outform der -out "$der"
	iniciar certificado "$endereco"
	esperarJanela "$formulario"
	encerrar
	cmp "$der" /usr/share/.mono/certs/TrustedPublisher/*.cer && cmp "$der" /usr/share/.mono/certs/AuthRoot/*.cer
}

teste_instalacao() {
	rm -f /usr/share/Neutron/neutron.desktop.instalacao.log
	iniciar instalacao "$endereco"
	instalar || return 1
	[ -f "$pasta/.local/share/Neutron Desktop/Neutron.Desktop.Service.Setup.msi" ] &&
		[ "$(cat "$pasta/.local/share/Neutron Desktop/NeutronImpressora/Setup.log")" = "-s -c -d$instalacao" ] &&
		grep -q "Neutron Desktop.exe" /usr/share/Neutron/neutron.desktop.instalacao.log && logos && confs True
}

teste_sem_impressora() {
	iniciar semImpressora "$endereco"
	clicar 50 295 && instalar || return 1
	[ ! -e "$pasta/.local/share/Neutron Desktop/NeutronImpressora" ] && logos && confs False
}

# Pasta com o Neutron Desktop já instalado, como o pacote do serviço o deixa
instalado() {
	mkdir "$temp/$1"
	(cd "$temp/$1" && python3 -m zipfile -e "$servidor/Neutron.Desktop.Service.Setup.msi" .)
}

atualizado() { [ "$(cat "$pasta/$instalacao/Neutron Desktop.exe")" = "Neutron Desktop 2" ]; }

teste_atualizacao() {
	instalado atualizacao
	iniciar atualizacao "$endereco"
	instalar && atualizado && [ -f "$pasta/$instalacao/Neutron.Desktop.dll" ] && logos && confs True || return 1
	# Sem a pasta Icones: conclui sem os logos
	instalado semIcones
	rm -r "$temp/semIcones/$instalacao/Icones"
	iniciar semIcones "$endereco"
	instalar && atualizado && confs True
}

# O servidor não tem o pacote: mensagem de erro, e um novo clique o baixa quando ele volta
teste_falha_download() {
	instalado falha
	mv "$servidor/DesktopUpdate.zip" "$temp/"
	iniciar falha "$endereco"
	clicar 148 369 && confirmar
	local mensagem=$?
	mv "$temp/DesktopUpdate.zip" "$servidor/"
	[ $mensagem = 0 ] && instalar && atualizado
}

teste_botao_desabilitado() {
	iniciar botao "$endereco"
	clicar 50 28 && clicar 50 295 || return 1
	local antes=$(pedidos)
	clicar 148 369
	sleep 2
	encerrar
	[ "$(pedidos)" = "$antes" ] && [ -z "$(ls -A "$pasta/.local/share/Neutron Desktop")" ]
}

aprovados=0
falhas=0
for teste in ${TESTES:-teste_inicio teste_opcoes teste_certificado teste_instalacao teste_sem_impressora teste_atualizacao teste_falha_download teste_botao_desabilitado}; do
	if $teste; then
		aprovados=$((aprovados + 1)); echo "ok $teste"
	else
		falhas=$((falhas + 1)); echo "FALHOU $teste"; cat "$pasta/saida.log"
	fi
	encerrar
done
echo "$aprovados passed, $falhas failed"
[ $falhas = 0 ]
