<?xml version="1.0" encoding="utf-8"?>
<!-- Renders one side of a comparison: a TransformContent div holding one div per top-level region,
     nested regions as divs inside it. Each region div carries region-id "mc-region-{id}-{side}", the
     same id and the class of its diff kind (diff:Class), and shows the region's text; images are
     linked through diff:Image, which gives "" when there is no image cache. $ws is the worksheet
     namespace (XmcdDiff.Utils). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:diff="urn:xmcddiff" exclude-result-prefixes="diff">
  <xsl:param name="side"/>
  <xsl:param name="ws"/>
  <xsl:template match="/">
    <div id="TransformContent"><xsl:apply-templates select="*[local-name()='worksheet' and namespace-uri()=$ws]/*[local-name()='regions']/*[local-name()='region']"/></div>
  </xsl:template>
  <xsl:template match="*[local-name()='region']">
    <xsl:variable name="id" select="concat('mc-region-', @region-id, '-', $side)"/>
    <div region-id="{$id}" id="{$id}" class="{diff:Class(string(@region-id))}"><xsl:apply-templates/></div>
  </xsl:template>
  <xsl:template match="*[local-name()='image']">
    <xsl:variable name="src" select="diff:Image(string(.), string(@format))"/>
    <xsl:if test="$src != ''"><img src="{$src}"/></xsl:if>
  </xsl:template>
  <xsl:template match="text()[normalize-space()]"><p><xsl:value-of select="normalize-space()"/></p></xsl:template>
  <xsl:template match="text()"/>
</xsl:stylesheet>
